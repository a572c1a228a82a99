/*
 * When the component starts, it registers the fruit client singleton with GameClient so that
 * shared client can hand fruit-slot responses to it.
 */
using SolreTec.Common.Internal.Client;
using UnityEngine;

namespace FruitSlots.InternalFruit
{
    public class FruitGameClientRegister : MonoBehaviour
    {
        void Start()
        {
            GameClient.Instance.RegisterHandler(FruitGameClient.Instance);
        }
    }
}
