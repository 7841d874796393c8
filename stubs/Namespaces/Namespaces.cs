// Stand-ins for the DG.Tweening, ArabicSupport and Facebook.Unity libraries: src names them only
// in using lines, so empty namespaces satisfy it.
namespace DG.Tweening { }

namespace ArabicSupport { }

namespace Facebook.Unity { }
