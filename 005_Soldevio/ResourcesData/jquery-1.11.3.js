/* Stands in for jQuery 1.11.3 (not served by a registry): only what ed-popUp.js calls -
   $(ready), $(selector|element), on(event[, selector], handler), show, hide, css, text. */
(function (window, document) {
    function Q(items) { this.items = items; }
    Q.prototype.each = function (f) { for (var i = 0; i < this.items.length; i++) f(this.items[i]); return this; };
    Q.prototype.on = function (name, selector, handler) {
        if (!handler) { handler = selector; selector = null; }
        return this.each(function (el) {
            var listener = function (e) {
                var target = e.target || e.srcElement;
                if (!selector) return handler.call(el, e);
                for (; target && target !== el; target = target.parentNode)
                    if (matches(target, selector)) return handler.call(target, e);
            };
            if (el.addEventListener) el.addEventListener(name, listener, false); else el.attachEvent("on" + name, listener);
        });
    };
    Q.prototype.show = function () { return this.each(function (el) { el.style.display = "block"; }); };
    Q.prototype.hide = function () { return this.each(function (el) { el.style.display = "none"; }); };
    Q.prototype.css = function (values) {
        return this.each(function (el) { for (var k in values) el.style[k] = typeof values[k] === "number" ? values[k] + "px" : values[k]; });
    };
    Q.prototype.text = function () { return this.items.length ? (this.items[0].innerText || this.items[0].textContent || "") : ""; };
    function matches(el, selector) {
        if (!el.tagName) return false;
        if (selector.charAt(0) === "#") return el.id === selector.substring(1);
        if (selector.charAt(0) === ".") return (" " + el.className + " ").indexOf(" " + selector.substring(1) + " ") >= 0;
        return el.tagName.toLowerCase() === selector.toLowerCase();
    }
    function all(selector) {
        var found = [], nodes = document.getElementsByTagName("*");
        for (var i = 0; i < nodes.length; i++) if (matches(nodes[i], selector)) found.push(nodes[i]);
        return found;
    }
    window.jQuery = window.$ = function (arg) {
        if (typeof arg === "function") {
            if (document.readyState === "complete" || document.readyState === "interactive") arg();
            else new Q([window]).on("load", arg);
            return null;
        }
        return new Q(typeof arg === "string" ? all(arg) : [arg]);
    };
})(window, document);
