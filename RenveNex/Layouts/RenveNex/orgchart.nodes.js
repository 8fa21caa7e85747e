/* The unit and people charts' nodes: loaded right after the orgchart plug-in (the parts load both as
   jquery.orgchart.js, jquery1.orgchart.js or jquery2.orgchart.js), it hands every chart a createNode
   that shows the node data the parts write and calls the page's ShowItems when a node is clicked. */
(function ($) {
    var orgchart = $.fn.orgchart;
    function link(url, name, side) {
        return url ? $('<a class="hidebtnshakhes">').addClass(side).attr('href', url).text(name) : null;
    }
    $.fn.orgchart = function (opts) {
        return orgchart.call(this, $.extend({
            createNode: function ($node, data) {
                $node.prepend($('<img class="imgicond">').attr('src', data.Imagepic));
                if (data.bgColor) $node.css('background-color', data.bgColor);
                $node.append(link(data.ItemUrl1, data.ItemUrlName1, 'btnclassright'), link(data.ItemUrl2, data.ItemUrlName2, 'btnclassleft'));
                $node.on('click', function (event) {
                    if (!$(event.target).is('a')) ShowItems(data.varand, data.ItemID);
                });
            }
        }, opts));
    };
})(jQuery);
