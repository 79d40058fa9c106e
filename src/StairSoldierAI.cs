/*
 * Moves a rigidbody straight up toward the player until the model is within attackDist, then holds
 * the model in idle; Attack spawns a brief flame and raycasts toward checkHitByEnemy to take
 * health. Update stops all animation while GameManager.isPause is set and plays idle once
 * GameManager.MAX_HEALTH is zero or below. climbUp is cleared on arrival and is never set back to
 * true in this class, so the climb does not restart from here.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class StairSoldierAI : MonoBehaviour
{
    /// <summary>
    /// Serialized public values set in the Inspector replace the 0.1 assigned in the constructor.
    /// </summary>
    public float attackDist;

    public float runDistance;

    public Transform player;

    public Transform player2;

    public Transform target;

    public Transform checkHitByEnemy;

    public AnimationClip moveAnim;

    public AnimationClip attackAnim;

    public AnimationClip idleAnim;

    public AnimationClip runAnim;

    public AudioClip zombieFootStep;

    public AudioClip zombieAttack1;

    public AudioClip zombieAttack2;

    public Transform model;

    private float tempspeed;

    /// <summary>
    /// Climb speed in units per second; at 0.8 and a 0.02-second frame the rigidbody moves 0.016
    /// per frame.
    /// </summary>
    public float localSpeed = 0.8f;

    public GameManager pauseCheck;

    public GameManager gameManager_var;

    public bool climbUp = true;

    public GameObject flame;

    public GameObject rocketPostion;

    public Transform posGo;

    public StairSoldierAI()
    {
        this.attackDist = 0.1f;
        this.runDistance = 0.1f;
    }

    public virtual void Start()
    {
        this.tempspeed = this.localSpeed;
        // The move clip loops while climbing, and the attack clip plays once and stops.
        this.model.animation[this.moveAnim.name].wrapMode = WrapMode.Loop;
        this.model.animation[this.attackAnim.name].wrapMode = WrapMode.Once;
    }

    public virtual void Update()
    {
        if (GameManager.isPause)
        {
            this.model.animation.Stop();
        }
        else if (GameManager.MAX_HEALTH <= 0f)
        {
            this.model.animation.Play(this.idleAnim.name);
        }
        else
        {
            if (Vector3.Distance(this.model.position, this.player.position) > this.attackDist && this.climbUp)
            {
                // While a dying clip plays, gravity is enabled and a force of 10 along negative x
                // pushes the body instead of climbing.
                if (this.model.animation.IsPlaying("Daying_on_belt") || this.model.animation.IsPlaying("Daying_squat") || this.model.animation.IsPlaying("Daying_on_back"))
                {
                    this.model.rigidbody.useGravity = true;
                    this.model.rigidbody.AddForce(-10f, 0f, 0f);
                    this.model.animation.Stop(this.moveAnim.name);
                }
                else
                {
                    // Turns toward the player by 9 times deltaTime of the remaining angle each
                    // frame, about 0.15 at 60 frames per second.
                    this.model.rotation = Quaternion.Slerp(this.model.rotation, Quaternion.LookRotation(this.player.position - this.model.position), Time.deltaTime * 9f);
                    // Clearing pitch and roll leaves only yaw, so the model's local up equals
                    // world up.
                    this.model.eulerAngles = new Vector3(0f, this.model.eulerAngles.y, 0f);
                    // With pitch and roll zero this direction is straight up in world space at
                    // localSpeed.
                    Vector3 climb = this.model.TransformDirection(0f, this.localSpeed, 0f);
                    // The move goes to this GameObject's rigidbody, while the distances above and
                    // below are measured from model's position.
                    this.rigidbody.MovePosition(new Vector3(this.rigidbody.position.x, this.rigidbody.position.y, this.rigidbody.position.z) + climb * Time.deltaTime);
                    this.model.animation.Play(this.moveAnim.name);
                }
            }
            print(Vector3.Distance(this.model.position, this.player.position));
            // Checked even after climbUp is cleared, so once close the model keeps being set to
            // idle every frame.
            if (Vector3.Distance(this.model.position, this.player.position) <= this.attackDist)
            {
                print("ScndPos");
                this.climbUp = false;
                this.model.animation.Stop(this.moveAnim.name);
                this.model.animation.Play(this.idleAnim.name);
            }
        }
    }

    public virtual void Attack()
    {
        GameObject flameTemp = null;
        // A flame is spawned only when neither the attack clip nor one of the dying clips is
        // playing; otherwise flameTemp stays null.
        if (!this.model.animation.IsPlaying(this.attackAnim.name) && !this.model.animation.IsPlaying("Daying_on_belt") && !this.model.animation.IsPlaying("MRG_Daying_squat") && !this.model.animation.IsPlaying("Daying_squat"))
        {
            flameTemp = Instantiate(this.flame, this.posGo.transform.position, this.posGo.transform.rotation) as GameObject;
        }
        // Layer 1 lets the attack clip override clips on the default layer 0.
        this.model.animation[this.attackAnim.name].layer = 1;
        this.model.animation.Play(this.attackAnim.name);
        Destroy(flameTemp, 0.07f);
        this.animation.CrossFade(this.idleAnim.name, 0.2f);
        this.model.animation.Stop(this.idleAnim.name);
        Vector3 dir = this.checkHitByEnemy.transform.position - this.transform.position;
        RaycastHit hit;
        int randomNumber = UnityEngine.Random.Range(0, 5);
        // Damage lands only when the first collider the ray hits is tagged "Player"; at 0.08 per
        // hit, a health of 1 reaches zero or below after 13 hits.
        if (Physics.Raycast(this.transform.position, dir, out hit) && hit.collider.tag == "Player")
        {
            GameManager.MAX_HEALTH -= 0.08f;
            Vector3 sourcePoint = hit.point - this.transform.position;
            Vector3 reflectDir = Vector3.Reflect(sourcePoint, hit.normal);
            // These debug lines appear only in the editor Scene view: the shot in red, its
            // reflection off the hit surface in green.
            Debug.DrawLine(this.transform.position, hit.point, Color.red);
            Debug.DrawRay(hit.point, reflectDir, Color.green);
        }
    }

}
