/* The action popup of a dictionary entry: clicking a translation shows it beside the word;
   its links speak, look up, search samples of or copy that word through the host object. */
$(function () {
    var word = "";
    $(document).on("click", ".ed-info-trans", function (e) {
        word = $(this).text();
        $(".popUp").css({ left: e.clientX + (document.documentElement.scrollLeft || document.body.scrollLeft), top: e.clientY + (document.documentElement.scrollTop || document.body.scrollTop) + 12 }).show();
        if (e.stopPropagation) e.stopPropagation(); else e.cancelBubble = true;
    });
    $(document).on("click", function () { $(".popUp").hide(); });
    $(document).on("click", "#speaker", function () { window.external.SpeakTarget(word); return false; });
    $(document).on("click", "#ed-search", function () { window.external.EdSearch(word); return false; });
    $(document).on("click", "#samples-search", function () { window.external.SamplesSearch(word); return false; });
    $(document).on("click", "#copy", function () { window.external.Copy(word); return false; });
});
