// Stands in for namespaces the game only imports (nothing from them is used); src/Game.csproj compiles this file too.
namespace AssemblyCSharp { }
namespace GLOBAL_DEFINE { }
namespace GameLogicUtility { }
namespace AssetBundles { }
namespace TAP { }
namespace TAP.Player { }
namespace GooglePlayGames.BasicApi.SavedGame { }
