/*
 * Declares a component with no behaviour; both its methods are empty.
 */
using UnityEngine;

[System.Serializable]
public class TriggerRigidBody : MonoBehaviour
{
    public TriggerRigidBody()
    {
    }
    
    public virtual void Main()
    {
    }
}
