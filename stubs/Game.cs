// Stand-in for the game Valheim, which can't be had here: the components, interfaces and scene
// registry that the plug-in calls. It has no network, world, player input or translations.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ZNetView : MonoBehaviour
{
    public bool m_persistent;
    public bool m_syncInitialScale;
}

public class ZSyncTransform : MonoBehaviour { }

public class EffectList
{
    public EffectData[] m_effectPrefabs = new EffectData[0];

    public class EffectData
    {
        public GameObject m_prefab;
        public bool m_enabled;
    }
}

public class Piece : MonoBehaviour
{
    public string m_name;
    public string m_description;
    public bool m_groundOnly;
    public int m_comfort;
    public Sprite m_icon;
    public EffectList m_placeEffect;
}

public class WearNTear : MonoBehaviour
{
    public float m_health;
    // Set, the piece wears down while no roof is above it.
    public bool m_noRoofWear;
    public EffectList m_destroyedEffect;
}

/// <summary>The game's registry of its prefabs, found by name.</summary>
public class ZNetScene : MonoBehaviour
{
    public static ZNetScene instance;

    public List<GameObject> m_prefabs = new List<GameObject>();

    private void Awake() { instance = this; }

    public GameObject GetPrefab(string name) => m_prefabs.FirstOrDefault(prefab => prefab.name == name);
}

public interface Hoverable
{
    string GetHoverText();
    string GetHoverName();
}

public interface Interactable
{
    bool Interact(Humanoid user, bool hold, bool alt);
    bool UseItem(Humanoid user, ItemDrop.ItemData item);
}

public class Humanoid : MonoBehaviour { }

public class ItemDrop : MonoBehaviour
{
    public class ItemData { }
}

public class Localization
{
    public static Localization instance { get; } = new Localization();

    // No translations or key bindings here: the text comes back as it is.
    public string Localize(string text) => text;
}
