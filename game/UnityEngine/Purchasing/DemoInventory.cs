/*
 * Handles a purchased product id by logging only: one exact id logs a grant message and any other
 * id is logged as unrecognized.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Purchasing
{
    [AddComponentMenu("")]
    public class DemoInventory : MonoBehaviour
    {
        static Dictionary<string, int> inventory;

        public void Fulfill(string productId)
        {
            switch (productId)
            {
                case "100.gold.coins":                      // grant 100 gold coins to the player
                    Debug.Log("You Got Money!");
                    break;
                default:
                    Debug.Log(string.Format("Unrecognized productId \"{0}\"", productId));
                    break;
            }
        }
    }
}
