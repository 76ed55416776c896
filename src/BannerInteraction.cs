using UnityEngine;

namespace WelraLio
{
    /// <summary>
    /// Lets a player switch a relic's rune light on and off with the use key.
    /// </summary>
    public class BannerInteraction : MonoBehaviour, Hoverable, Interactable
    {
        public string GetHoverName()
        {
            return GetComponent<Piece>().m_name;
        }

        public string GetHoverText()
        {
            // Localized as the game's own pieces are, so $KEY_Use shows the player's use key.
            return Localization.instance.Localize(GetHoverName() + "\n[<color=yellow><b>$KEY_Use</b></color>] Toggle light");
        }

        public bool Interact(Humanoid user, bool hold, bool alt)
        {
            // A held key would switch the light on every repeat, so only a press counts.
            if (hold) return false;

            Light light = GetComponentInChildren<Light>();
            light.enabled = !light.enabled;
            return true;
        }

        public bool UseItem(Humanoid user, ItemDrop.ItemData item)
        {
            return false;
        }
    }
}
