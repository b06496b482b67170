using UnityEngine;

/// <summary>
/// Base for scene triggers; subclasses override OnAction and the default does nothing.
/// </summary>
public class Action : MonoBehaviour 
{    
    public virtual void OnAction()
    {
    }
}
