/*
 * Loads the scene named pruebaterreno3ds as soon as this component starts.
 */
using UnityEngine;

[System.Serializable]
public class SplashScreen : MonoBehaviour
{
    public virtual void Start()
    {
		Application.LoadLevel("pruebaterreno3ds");
    }
    
    public virtual void Main()
    {
    }
}
