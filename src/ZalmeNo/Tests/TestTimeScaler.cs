/*
 * Empty MonoBehaviour with no fields or behaviour of its own.
 */
using UnityEngine;

namespace ZalmeNo.Tests
{
    public class TestTimeScaler : MonoBehaviour
    {
    }
}
