using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    public void Start ()
    {
	
    }
	
    // Update is called once per frame
    public void Update ()
    {
		
    }
}
