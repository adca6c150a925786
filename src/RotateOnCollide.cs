/*
 * Spreads a rotation animation through touching pieces. A piece touching "MainCircle" rotates
 * right, and a piece touching a rotating neighbour rotates right if that neighbour's RotateLeft is
 * set and left otherwise. Start caches this object's IsAChild and Animator and every
 * RotateOnCollide in the scene, and any separation stops all of them.
 */
using UnityEngine;

public class RotateOnCollide : MonoBehaviour {


    public IsAChild mychild;

    Animator myanimator;

    IsAChild[] allchilds;
    public GameObject ParentChild;



    // Use this for initialization
    void Start () {

        mychild = GetComponent<IsAChild>();


        myanimator = GetComponent<Animator>();

       allchilds = GameObject.FindObjectsOfType<IsAChild>();

        allrotators = GameObject.FindObjectsOfType<RotateOnCollide>();


    }
	
	// Update is called once per frame
	void Update () {
		
	}


    private void OnCollisionEnter2D(Collision2D other)
    {


    }




    private void OnCollisionExit2D(Collision2D other)
    {


        mychild.IsColliderDoRotate = false;

        myanimator.SetBool("RotateRight", false);
        myanimator.SetBool("RotateLeft", false);
        myanimator.enabled = false;
        Debug.Log(other.gameObject.name);


        // Resets every cached rotator, not only this one, so one separation stops the whole chain;
        // each item's own Start must already have filled mychild and myanimator.
        foreach (var item in allrotators)
        {

            item.mychild.IsColliderDoRotate = false;

            item.myanimator.enabled = false;

              item.myanimator.SetBool("RotateRight", false);
              item.myanimator.SetBool("RotateLeft", false);
            

        }
    }




  RotateOnCollide[] allrotators;
    private void OnCollisionStay2D(Collision2D other)
    {


        // Contacts tagged "baseColliders" are ignored, and any other non-"MainCircle" object needs
        // an IsAChild component because its result is read directly.
        if (other.gameObject.tag != "baseColliders")
        {
            if (other.gameObject.tag == "MainCircle")
            {


                myanimator.enabled = true;
                mychild.IsColliderDoRotate = true;
                myanimator.SetBool("RotateRight", true);
                ParentChild= this.gameObject;


            }
            else if (other.gameObject.GetComponent<IsAChild>().IsColliderDoRotate)
            {


                if (other.gameObject.GetComponent<Animator>().GetBool("RotateLeft"))
                {

                    myanimator.enabled = true;
                    mychild.IsColliderDoRotate = true;

                    myanimator.SetBool("RotateRight", true);


                }
                else
                {
                    myanimator.enabled = true;
                    mychild.IsColliderDoRotate = true;

                    myanimator.SetBool("RotateLeft", true);

                }


            }






        }



      
    }


}
