// Namespaces the code imports but that hold nothing it uses.
namespace RocketGame.Events { }
namespace RocketGame.Systems.Fiber { }
namespace RocketGame.Tools.UI { }
namespace RocketGame.UI.Elements.Coin.Drop { }
namespace Rocket.State { }
namespace Rocket.State.Props { }
namespace SolreTec.Common.Audio { }
namespace SolreTec.Common.CoreGame { }
namespace SolreTec.Common.GameComponents.Coin { }
namespace SolreTec.Common.Internal.Tcp { }
namespace SolreTec.Common.Tools.Indexing.Localization { }
namespace SolreTec.Common.Utils { }
namespace SolreTec.Data { }
namespace SolreTec.Helpers { }
namespace SolreTec.Systems { }
namespace SolreTec.Systems.CanvasProtect { }
namespace SolreTec.UnityTools { }
