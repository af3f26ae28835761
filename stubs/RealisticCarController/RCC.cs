// Stand-in for the Realistic Car Controller asset (RCC_CarControllerV3, RCC_WheelCollider, RCC_Camera,
// RCC_Settings, RCC_UIController). Not the asset's code: written from the game's calls, with no physics
// simulation; the car holds its settings, its wheels and its engine state.
using System.Collections.Generic;
using UnityEngine;

public class RCC_Settings
{
    public enum BehaviorType
    {
        Drift,
        Custom,
        SemiArcade,
        Fun,
    }

    public static RCC_Settings instance { get; } = new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;
    public BehaviorType behaviorType;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool engineRunning;
    public float engineRPM;
    public float minEngineRPM = 800f;
    public float maxEngineRPM = 7000f;
    public float maxspeed = 220f;
    public bool semiAutomaticGear;
    public bool sleepingRigid;
    public bool repairNow;
    public RCC_Settings.BehaviorType behaviorType;

    public AudioClip engineClipOn;
    public AudioClip engineClipOff;
    public AudioClip engineClipIdle;
    public AudioSource engineSoundOn;
    public AudioSource engineSoundIdle;

    public Transform FrontLeftWheelTransform;
    public Transform FrontRightWheelTransform;
    public Transform RearLeftWheelTransform;
    public Transform RearRightWheelTransform;

    public RCC_WheelCollider FrontLeftWheelCollider;
    public RCC_WheelCollider FrontRightWheelCollider;
    public RCC_WheelCollider RearLeftWheelCollider;
    public RCC_WheelCollider RearRightWheelCollider;

    // km/h, from the car's Rigidbody.
    public float speed
    {
        get { return GetComponent<Rigidbody>().velocity.magnitude * 3.6f; }
    }

    void Awake()
    {
        FrontLeftWheelCollider = MakeWheel("FrontLeftWheelCollider", FrontLeftWheelTransform);
        FrontRightWheelCollider = MakeWheel("FrontRightWheelCollider", FrontRightWheelTransform);
        RearLeftWheelCollider = MakeWheel("RearLeftWheelCollider", RearLeftWheelTransform);
        RearRightWheelCollider = MakeWheel("RearRightWheelCollider", RearRightWheelTransform);
        engineSoundOn = MakeSound("Engine Sound On");
        engineSoundIdle = MakeSound("Engine Sound Idle");
    }

    RCC_WheelCollider MakeWheel(string name, Transform model)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(transform, false);
        go.AddComponent<WheelCollider>();
        RCC_WheelCollider wheel = go.AddComponent<RCC_WheelCollider>();
        wheel.Follow(model);
        return wheel;
    }

    AudioSource MakeSound(string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(transform, false);
        return go.AddComponent<AudioSource>();
    }

    public void StartEngine()
    {
        engineRunning = true;
        engineRPM = minEngineRPM;
        engineSoundOn.Play();
    }

    public void SetAudioClipsofCar()
    {
        engineSoundOn.clip = engineClipOn;
        engineSoundIdle.clip = engineClipIdle;
        if (engineRunning)
            engineSoundIdle.Play();
    }

    public void SetBehvaoirAgain()
    {
        behaviorType = RCC_Settings.instance.behaviorType;
    }

    public void SetWheelAgain()
    {
        FrontLeftWheelCollider.Follow(FrontLeftWheelTransform);
        FrontRightWheelCollider.Follow(FrontRightWheelTransform);
        RearLeftWheelCollider.Follow(RearLeftWheelTransform);
        RearRightWheelCollider.Follow(RearRightWheelTransform);
    }

    // A car lying on its side or roof is stood upright and stopped.
    public void ResetCar()
    {
        Vector3 angles = transform.eulerAngles;
        if ((angles.z > 60 && angles.z < 300) || (angles.x > 60 && angles.x < 300))
        {
            transform.position = transform.position + new Vector3(0, 1, 0);
            transform.eulerAngles = new Vector3(0, angles.y, 0);
            GetComponent<Rigidbody>().velocity = Vector3.zero;
        }
    }

    void Update()
    {
        engineRPM = engineRunning ? Mathf.Lerp(minEngineRPM, maxEngineRPM, speed / maxspeed) : 0;
        if (repairNow)
        {
            repairNow = false;
            Debug.Log(name + " repaired");
        }
    }
}

public class RCC_WheelCollider : MonoBehaviour
{
    public float camber;
    public WheelCollider wheelCollider;
    public List<ParticleSystem> allWheelParticles = new List<ParticleSystem>();

    void Awake()
    {
        wheelCollider = GetComponent<WheelCollider>();
        allWheelParticles.Add(gameObject.AddComponent<ParticleSystem>());
    }

    internal void Follow(Transform model)
    {
        if (model != null)
            transform.position = model.position;
    }
}

public class RCC_Camera : MonoBehaviour
{
    public RCC_CarControllerV3 playerCar;
}

public class RCC_UIController : MonoBehaviour
{
    // An on-screen pedal or steering button held down.
    public bool pressing;
}
