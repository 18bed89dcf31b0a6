// Stand-ins for the Serenity and WebView2.DevTools.Dom packages, which are not served here: the code
// imports their namespaces and uses nothing of them, so each holds one empty marker type.
namespace Serenity { internal static class Namespace { } }
namespace WebView2.DevTools.Dom { internal static class Namespace { } }
