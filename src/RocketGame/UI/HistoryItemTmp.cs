/*
 * TextMeshPro version of a history item. Each stage from AHistoryItem selects an entry in datas
 * that sets the background sprite, the font material and an optional extra object.
 */
using System;
using System.Collections.Generic;
using RocketGame.Tools;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RocketGame.UI
{
    public class HistoryItemTmp : AHistoryItem
    {
        [SerializeField] private TMP_Text tValue;

        [SerializeField] private List<RocketHistoryData> datas;
        
        protected override void SetText(string text)
        {
            tValue.text = text;
        }

        protected override void SetTextMaterial(Material mat)
        {
            tValue.fontMaterial = mat;
        }

        protected override void ApplyStage(int stage)
        {
            // Every extra object is switched off first, so only the current stage's object stays
            // visible.
            datas.ForEach(d => d.SetActiveObject(false));
            // The stage indexes datas directly, and AHistoryItem passes 0 to 3, so the list needs
            // four entries.
            var dataCurent = datas[stage];
            iBg.sprite = dataCurent.sprite;
            SetTextMaterial(dataCurent.fontMaterial);
            dataCurent.SetActiveObject(true);
        }


       

        [Serializable]
        private class RocketHistoryData
        {
            public Sprite sprite;
            public Material fontMaterial;
            public GameObject addObject;
            public void SetActiveObject(bool isActive)
            {
                // The extra object is optional, and entries without one only change the sprite and
                // material.
                if (addObject != null)
                {
                    addObject.SetActive(isActive);
                }
            }
        }
    }
}
