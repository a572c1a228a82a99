/*
 * Defines a response module whose handler does nothing with the response it receives.
 */
using SolreTec.Common.Internal.Client;
using ZalmeNo.Internal.Proto.QuadaNia;

namespace FruitSlots.InternalFruit
{
    public class GameClientDoubleModule : AGameClientModule
    {
        public override void OnResponseHandler(PClientResponse res)
        {
        }
    }
}
