// Stand-in for the vehicle asset's car controller, one class on the player's cars, the challenger
// and the traffic, with the messages that src/ sends it. Plain numbers, no wheel physics: while its
// engine runs, a car drives from the statics in Buttons; after Start_Race it drives ahead on its own.
using System;
using UnityEngine;

public class Car_Controller : MonoBehaviour
{
    public bool engine;
    public bool racing;
    public float speed;
    public float top_speed = 60;
    public float turbo_speed = 80;
    public float acceleration = 20;
    public float braking = 40;
    public float rolling = 5;
    public float turn_speed = 60;
    public bool steering;
    public float lane_x;

    public virtual void StartEngine() { engine = true; }
    public virtual void KillEngine() { engine = false; }

    // The engine runs exactly while the player drives.
    public virtual void KillOrStartEngine() { engine = Door.driving; }

    public virtual void Start_Race() { engine = true; racing = true; }

    public virtual void Lane_01() { Lane(1); }
    public virtual void Lane_02() { Lane(2); }
    public virtual void Lane_03() { Lane(3); }
    public virtual void Lane_04() { Lane(4); }

    // Lanes are 3 units wide; lane 1 lies at x -4.5.
    void Lane(int lane) { lane_x = -4.5f + 3 * (lane - 1); steering = true; }

    public virtual void Crash() { speed = 0; engine = false; racing = false; }

    public virtual void Update()
    {
        var dt = Time.deltaTime;
        var turbo = engine && !racing && Buttons.turbo && Buttons.turbo_fill > 0;
        var top = turbo ? turbo_speed : top_speed;
        var throttle = engine && (racing || Buttons.accelerate);
        if (throttle && speed < top)
            speed = Math.Min(top, speed + (turbo ? 2 : 1) * acceleration * dt);
        else if (engine && !racing && Buttons.brake)
            speed = Math.Max(0, speed - braking * dt);
        else if (!throttle || speed > top)
            speed = Math.Max(throttle ? top : 0, speed - rolling * dt);
        if (engine && !racing && speed > 0)
        {
            if (Buttons.turn_right) transform.Rotate(0, turn_speed * dt, 0);
            if (Buttons.turn_left) transform.Rotate(0, -turn_speed * dt, 0);
        }
        transform.Translate(0, 0, speed * dt);
        if (steering)
        {
            var p = transform.position;
            p.x = p.x < lane_x ? Math.Min(lane_x, p.x + 5 * dt) : Math.Max(lane_x, p.x - 5 * dt);
            transform.position = p;
        }
    }
}
