/*
 * Declares an empty MonoBehaviourLight component with no behaviour of its own.
 */
using JetBrains.Annotations;
using ZalmeNo;
using ZalmeNo.Base;
using ZalmeNo.Event.Model;
using ZalmeNo.Internal.Proto.QuadaNia;
using static ZalmeNo.Settings;
using ZalmeNo.Tools.MessageBoxSystem;
using UnityEngine;

namespace RocketGame.Tests
{
    public class RocketTest : MonoBehaviourLight
    {
    }
}
