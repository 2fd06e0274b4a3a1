// Some browsers, such as Firefox, start no drag unless dragstart puts data on dataTransfer, which
// Blazor's drag events cannot do. Blazor re-renders without page loads, so every DOM change hands
// the handler to the draggable elements there are now; adding the same function twice is a no-op.
function setDragStartData(event) {
  event.dataTransfer.setData("text/plain", event.currentTarget.getAttribute("data-value"));
}

new MutationObserver(function () {
  document.querySelectorAll('[draggable="true"]').forEach(function (element) {
    element.addEventListener("dragstart", setDragStartData);
  });
}).observe(document.body, { childList: true, subtree: true });
