/*
 * Drives a wheel-collider car from two sources: public methods for on-screen buttons, and keys
 * read in Update. The static fields are shared with other scripts: LevelComplete and MassOnGround
 * set Enablo to 0 to stop the car, and the menu scripts set it to 1 before loading a level. Each
 * frame Update finds the wheels w1 to w4 by name and applies or clears braking from brake. It then
 * turns the car from the steer flags and, while Enablo is 1, spins the wheel models and reads the
 * keyboard. The brake and steer methods only set flags, so they take effect on the next Update.
 */
using UnityEngine;

public class Car : MonoBehaviour
{
    /// <summary>
    /// Per-wheel motor torque for gas; the s key applies it negated for reverse, and TapAccelerator
    /// reads it too.
    /// </summary>
    static public int Speed = 100;
    /// <summary>
    /// At 1, Update reads keys and spins the wheel models; at 0, Update zeroes motor torque on all
    /// four wheels every frame.
    /// </summary>
    static public int Enablo = 1;
    /// <summary>
    /// LeftSteer, RightSteer and brake hold 1 while the matching button is down and 0 after its
    /// release method runs.
    /// </summary>
    static public int LeftSteer;
    static public int RightSteer;
    static public int brake;
    /// <summary>
    /// Clears brake as well, because while brake is 1 Update zeroes motor torque every frame and
    /// would cancel this gas.
    /// </summary>
    public void MMAcclrate()
    {
        GameObject w1 = GameObject.Find("w1");
        GameObject w2 = GameObject.Find("w2");
        GameObject w3 = GameObject.Find("w3");
        GameObject w4 = GameObject.Find("w4");
        w1.GetComponent<WheelCollider>().motorTorque = Speed;
        w3.GetComponent<WheelCollider>().motorTorque = Speed;
        w2.GetComponent<WheelCollider>().motorTorque = Speed;
        w4.GetComponent<WheelCollider>().motorTorque = Speed;
        brake = 0;
    }
    /// <summary>
    /// Update keeps brake torque on and motor torque at zero on every frame for as long as this
    /// flag stays 1.
    /// </summary>
    public void MMBrake()
    {
        brake = 1;
    }
    public void MMLeft()
    {
        LeftSteer = 1;
    }
    public void MMRight()
    {
        RightSteer = 1;
    }

    /// <summary>
    /// After this sets 0 on all four wheels, the next Update with brake at 0 puts w1 and w3 back to
    /// the -10 idle torque.
    /// </summary>
    public void MMAcclrateRelease()
    {
        GameObject w1 = GameObject.Find("w1");
        GameObject w2 = GameObject.Find("w2");
        GameObject w3 = GameObject.Find("w3");
        GameObject w4 = GameObject.Find("w4");

        w1.GetComponent<WheelCollider>().motorTorque = 0;
        w3.GetComponent<WheelCollider>().motorTorque = 0;
        w2.GetComponent<WheelCollider>().motorTorque = 0;
        w4.GetComponent<WheelCollider>().motorTorque = 0;
    }
    public void MMBrakeRelease()
    {
        brake = 0;
    }
    public void MMLeftRelease()
    {
        LeftSteer = 0;
    }
    public void MMRightRelease()
    {
        RightSteer = 0;
    }
	// Use this for initialization
	void Start () 
    {
		
	}

	// Update is called once per frame
	void Update ()
    {
        // All of these names must exist in the scene, because every frame looks them up again.
        GameObject AutoMobile = GameObject.Find("car");
        GameObject SlBack1 = GameObject.Find("SLB1");
        GameObject SlBack2 = GameObject.Find("SLB2");
        GameObject w1 = GameObject.Find("w1");
        GameObject w2 = GameObject.Find("w2");
        GameObject w3 = GameObject.Find("w3");
        GameObject w4 = GameObject.Find("w4");

        Debug.Log(w1.GetComponent<WheelCollider>().rpm);
        
        // Brake handling runs before the key checks, so a key press in the same frame can set
        // motor torque after the brake branch has zeroed it.
        if (brake == 1) 
            {
              w1.GetComponent<WheelCollider>().brakeTorque = 10000000000;
              w2.GetComponent<WheelCollider>().brakeTorque = 10000000000;
              w3.GetComponent<WheelCollider>().brakeTorque = 10000000000;
              w4.GetComponent<WheelCollider>().brakeTorque = 10000000000;
              w1.GetComponent<WheelCollider>().motorTorque = 0;
              w3.GetComponent<WheelCollider>().motorTorque = 0;
              w2.GetComponent<WheelCollider>().motorTorque = 0;
              w4.GetComponent<WheelCollider>().motorTorque = 0;
  
              // While braking, both SLB objects sit at local z -0.01107455; the no-brake branch
              // moves them to 55. Their x and y are kept.
              SlBack1.transform.localPosition = new Vector3(SlBack1.transform.localPosition.x,
	 	      SlBack1.transform.localPosition.y, -0.01107455f);
              SlBack2.transform.localPosition = new Vector3(SlBack2.transform.localPosition.x,
	 	      SlBack2.transform.localPosition.y, -0.01107455f);
            }
        // With the values 0 and 1 that the methods set, exactly one of the two branches runs each
        // frame.
        if (brake == 0) 
            {
             w1.GetComponent<WheelCollider>().brakeTorque = 0;
             // With no brake held, w1 and w3 idle at a small reverse torque of -10 while no gas or
             // reverse torque is set on them.
             if (w1.GetComponent<WheelCollider>().motorTorque == 0) w1.GetComponent<WheelCollider>().motorTorque = -10;
             if (w3.GetComponent<WheelCollider>().motorTorque == 0) w3.GetComponent<WheelCollider>().motorTorque=-10;
             SlBack1.transform.localPosition = new Vector3(SlBack1.transform.localPosition.x,
	 	     SlBack1.transform.localPosition.y, 55);
             SlBack2.transform.localPosition = new Vector3(SlBack2.transform.localPosition.x,
	 	     SlBack2.transform.localPosition.y, 55);
             // Clears brake torque on all four wheels, so the car is free to roll again after
             // braking.
             w1.GetComponent<WheelCollider>().brakeTorque = 0;
              w2.GetComponent<WheelCollider>().brakeTorque = 0;
              w3.GetComponent<WheelCollider>().brakeTorque = 0;
              w4.GetComponent<WheelCollider>().brakeTorque = 0;
            }
        // Rotates the whole car about Y, whatever Enablo is. The turn is 0.5 degrees per frame, so
        // the rate depends on frame rate: at 60 fps it is 30 degrees a second.
        if (LeftSteer == 1) AutoMobile.transform.Rotate(0,-0.5f,0); 
        if (RightSteer == 1) AutoMobile.transform.Rotate(0,0.5f,0);
         
         if (Enablo == 1)
            {
                // Lowers the rigidbody's centre of mass to local y -1.38. This is set again every
                // frame while the car is enabled.
                AutoMobile.GetComponent<Rigidbody>().centerOfMass=new Vector3(0,-1.38f,0);
                GameObject ForwardWheel1;
                GameObject ForwardWheel2;
                GameObject ForwardWheel3;
                GameObject ForwardWheel4;
                ForwardWheel1=GameObject.Find(":HLFW001");
                ForwardWheel2=GameObject.Find(":HLFW002");
                ForwardWheel3=GameObject.Find(":HLFW003");
                ForwardWheel4=GameObject.Find(":HLFW004");
                // Each model turns by its collider's rpm divided by 5, in degrees per frame; for
                // example, rpm 100 gives 20 degrees. The signs for w2 and w4 are negated.
                ForwardWheel1.transform.Rotate(w1.GetComponent<WheelCollider>().rpm/5,0,0);
                ForwardWheel2.transform.Rotate(-w2.GetComponent<WheelCollider>().rpm/5,0,0);
                ForwardWheel3.transform.Rotate(w3.GetComponent<WheelCollider>().rpm/5,0,0);
                ForwardWheel4.transform.Rotate(-w4.GetComponent<WheelCollider>().rpm/5,0,0);
                // GetKeyDown is true only on the frame the key goes down, so this torque stays
                // until a key release, the brake branch or another script changes it.
                if (Input.GetKeyDown ("w"))
                {
                    w1.GetComponent<WheelCollider>().motorTorque = Speed;
                    w3.GetComponent<WheelCollider>().motorTorque = Speed;
                    w2.GetComponent<WheelCollider>().motorTorque = Speed;
                    w4.GetComponent<WheelCollider>().motorTorque = Speed;
                }
                // Zeroes all four wheels; on the next frame the no-brake branch raises w1 and w3
                // to -10 again.
                if (Input.GetKeyUp ("w"))
                {
                    w1.GetComponent<WheelCollider>().motorTorque = 0;
                    w3.GetComponent<WheelCollider>().motorTorque = 0;
                    w2.GetComponent<WheelCollider>().motorTorque = 0;
                    w4.GetComponent<WheelCollider>().motorTorque = 0;
                }
                // Reverse applies the same magnitude as gas: with Speed 100, each wheel gets -100.
                if (Input.GetKeyDown ("s"))
                {
                    w1.GetComponent<WheelCollider>().motorTorque = -Speed;
                    w3.GetComponent<WheelCollider>().motorTorque=-Speed;
                    w2.GetComponent<WheelCollider>().motorTorque = -Speed;
                    w4.GetComponent<WheelCollider>().motorTorque = -Speed;
                }
                if (Input.GetKeyUp ("s"))
                {
                    // Releasing s stops w2 and w4 and puts back the same -10 idle torque as the
                    // no-brake branch on w1 and w3.
                    w1.GetComponent<WheelCollider>().motorTorque = -10;
                    w3.GetComponent<WheelCollider>().motorTorque=-10;
                    w2.GetComponent<WheelCollider>().motorTorque = 0;
                    w4.GetComponent<WheelCollider>().motorTorque = 0;
                 }
                // The a and d keys add to the steer flags, so a held key plus a held button turns
                // the car 1 degree per frame.
                if (Input.GetKey ("a"))
                {
                    AutoMobile.transform.Rotate(0,-0.5f,0);
                 }
                if (Input.GetKey ("d"))
                    { AutoMobile.transform.Rotate(0,0.5f,0);
                    }
                  // The c key moves the car 0.05 units along its own z each frame by transform,
                  // not through wheel torque.
                  if (Input.GetKey ("c"))
                   {
                         AutoMobile.transform.Translate(0,0,0.05f);
                   }
             }
         
         // Ends the run by cutting torque on all four wheels each frame, since keys are no longer
         // read.
         if (Enablo == 0) 
        {
         w1 = GameObject.Find("w1");
         w3= GameObject.Find("w3");
         
         w1.GetComponent<WheelCollider>().motorTorque = 0;
         w3.GetComponent<WheelCollider>().motorTorque = 0;
         w2.GetComponent<WheelCollider>().motorTorque = 0;
         w4.GetComponent<WheelCollider>().motorTorque = 0;
        }
    }
}
