/*
 * Logs a fixed message when a mouse press that began on this object's collider is released.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    public NewBehaviourScript()
    {
    }

    public virtual void OnMouseUp()
    {
        MonoBehaviour.print("I have clicked the flower");
    }

    public virtual void Main()
    {
    }
}
