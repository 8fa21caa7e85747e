/* The news photo slideshow of NewsDetailsList: shows one of the .mySlides divs at a time, the first on
   load; the arrows call plusSlides(-1) and plusSlides(1), and it wraps round at either end. With no
   slides it does nothing. */
var slideIndex = 0;

function plusSlides(step) {
    var slides = document.getElementsByClassName("mySlides");
    slideIndex = (slideIndex + step + slides.length) % slides.length;
    for (var i = 0; i < slides.length; i++)
        slides[i].style.display = i == slideIndex ? "block" : "none";
}

plusSlides(0);
