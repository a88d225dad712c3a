/*
 * Destroys this arrow once the start text button flag is cleared.
 */
using System;
using UnityEngine;

[Serializable]
public class StartArrowKill : MonoBehaviour
{
    public virtual void Update()
    {
        if (!StartTextScript.StartTextButton)
            Destroy(gameObject);
    }
}
