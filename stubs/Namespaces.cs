// Empty stand-ins for the modules and assets that src/ only imports: nothing of theirs is called.
namespace RAIN { }
namespace DG.Tweening { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.Advertisements { }
namespace UnityEngine.EventSystems { }
namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Audio { }
