/*
 * Declares an empty component deriving from MonoBehaviourExt.
 */
using UnityEngine;


namespace RocketGame._SRC.PilotCommon.Test
{
    public class TestCJP : ZalmeNo.Base.MonoBehaviourExt
    {
    }
}
