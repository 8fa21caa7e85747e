/* A stand-in for SharePoint's client library SP.js, which cannot be had here: only what the news
   details part's OpenDialogSlider calls. The dialog is a new window that opens options.url. */
var SP = {
    UI: {
        $create_DialogOptions: function () { return {}; },
        ModalDialog: { showModalDialog: function (options) { window.open(options.url, "_blank"); } }
    }
};
