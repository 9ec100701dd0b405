/*
 * While another collider overlaps, copies the shared DrawIndex into IsDrawIndexTime, but only if
 * that collider's name is the matching word "One" to "Six" for 1 to 6.
 */
using UnityEngine;

public class Point : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerStay(Collider result)
    {
       
        // For example, DrawIndex 3 touching a collider named "Three" sets IsDrawIndexTime to 3; a
        // different DrawIndex or any other name leaves it unchanged.
        switch (result.name)
        {
            case "One":
                if(MyConstResource.DrawIndex == 1)
                {
                    MyConstResource.IsDrawIndexTime = 1;
                }
                break;
            case "Two":
                if (MyConstResource.DrawIndex == 2)
                {
                    MyConstResource.IsDrawIndexTime = 2;
                }
                break;
            case "Three":
                if (MyConstResource.DrawIndex == 3)
                {
                    MyConstResource.IsDrawIndexTime = 3;
                }
                break;
            case "Four":
                if (MyConstResource.DrawIndex == 4)
                {
                    MyConstResource.IsDrawIndexTime = 4;
                }
                break;
            case "Five":
                if (MyConstResource.DrawIndex == 5)
                {
                    MyConstResource.IsDrawIndexTime = 5;
                }
                break;
            case "Six":
                if (MyConstResource.DrawIndex == 6)
                {
                    MyConstResource.IsDrawIndexTime = 6;
                }
                break;
            default:
                break;

        }

    }

}
