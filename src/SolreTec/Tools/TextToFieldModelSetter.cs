/*
 * Writes formatted text from the model into a model field at start, after an optional delay, and
 * writes it again on every OnDisplayChanged event.
 */
using System;
using ZalmeNo.Base;
using ZalmeNo.Model;
using ZalmeNo.Path;
using ZalmeNo.Text;
using ZalmeNo.Tools.Texts;
using UnityEngine;

namespace SolreTec.Tools
{
    /// <summary>
    /// Sets defined text to model with key field name
    /// </summary>
    public class TextToFieldModelSetter : AHaveFormatField
    {
        [UnityEngine.SerializeField] private float _delay = -1f;
        [UnityEngine.SerializeField] private string _field = "SystemMessage";

        private void Start()
        {
            Model.EventManager.AddAction("OnDisplayChanged", Changed);

            // A negative delay writes the text immediately; zero or more waits _delay through Path
            // first.
            if (_delay >= 0)
                Path = CPath.Create().Wait(_delay).Action(Changed);
            else
                Changed();
        }

        private void OnDestroy()
        {
            Model.EventManager.RemoveAction("OnDisplayChanged", Changed);
        }

        private void Changed()
        {
            Model.Set(_field, Text.Get(Format, Model));
        }
    }
}
