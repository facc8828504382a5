// Plain stand-in (not the real packages) of the engine's UI, TextMeshPro, scene, tilemap and
// event-system packages, and of the ads service: it shows no ad, pays nothing and calls nothing
// outside.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
        public RectTransform rectTransform => transform as RectTransform;
    }
}

namespace TMPro
{
    public class TextMeshPro : MonoBehaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;

        public GameObject[] GetRootGameObjects() => GameObject.Live().Where(go => go.transform.parent == null).ToArray();
    }

    /// <summary>Scenes are not written here: loading one records its name as the active scene's.</summary>
    public static class SceneManager
    {
        static string loaded = "";

        public static void LoadScene(string sceneName)
        {
            loaded = sceneName;
        }

        public static Scene GetActiveScene() => new Scene { name = loaded };

        internal static void Clear()
        {
            loaded = "";
        }
    }
}

namespace UnityEngine.Tilemaps
{
    public class TileBase : Object
    {
    }

    /// <summary>Cells of one unit, counted from the tilemap's position.</summary>
    public class Tilemap : Component
    {
        [System.NonSerialized] readonly Dictionary<(int, int, int), TileBase> tiles = new Dictionary<(int, int, int), TileBase>();

        public Vector3Int WorldToCell(Vector3 worldPosition)
        {
            Vector3 local = worldPosition - transform.position;
            return new Vector3Int((int)System.Math.Floor(local.x), (int)System.Math.Floor(local.y), (int)System.Math.Floor(local.z));
        }

        public int GetUsedTilesCount() => tiles.Count;

        public TileBase GetTile(Vector3Int position) => tiles.TryGetValue((position.x, position.y, position.z), out TileBase tile) ? tile : null;

        public void SetTile(Vector3Int position, TileBase tile)
        {
            if (tile == null)
            {
                tiles.Remove((position.x, position.y, position.z));
            }
            else
            {
                tiles[(position.x, position.y, position.z)] = tile;
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
        public Camera pressEventCamera;
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.Advertisements
{
    public enum BannerPosition
    {
        BOTTOM_CENTER
    }

    /// <summary>The ads service: ready once initialised; the banner is only shown or hidden.</summary>
    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }

        /// <summary>
        /// Both arguments are ignored and the service is ready at once, whereas the real Unity Ads
        /// initialisation runs asynchronously.
        /// </summary>
        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        /// <summary>
        /// In this stub any placement id counts as ready once initialised. The real service answers
        /// per placement, and only after an ad for it has loaded.
        /// </summary>
        public static bool IsReady(string placementId) => isInitialized;

        public static class Banner
        {
            public static bool isShown { get; private set; }
            public static BannerPosition position { get; private set; }

            public static void SetPosition(BannerPosition bannerPosition)
            {
                position = bannerPosition;
            }

            public static void Show(string placementId)
            {
                isShown = true;
            }

            /// <summary>
            /// The destroy argument is ignored, and the banner is only marked hidden.
            /// </summary>
            public static void Hide(bool destroy)
            {
                isShown = false;
            }
        }

        internal static void Clear()
        {
            isInitialized = false;
            Banner.Hide(true);
        }
    }
}
