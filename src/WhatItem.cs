/*
 * Shows the name of the held item each frame, or None when ItemManagement holds nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class WhatItem : MonoBehaviour
{
    private Text tx;
    private void Start()
    {
        tx = GetComponent<Text>();
    }
    // Update is called once per frame
    void Update()
    {
        if (ItemManagement.Instance.objeto != null)
        {
            tx.text = ItemManagement.Instance.objeto.name;
        }
        else
        {
            tx.text = "None";
        }
    }
}
