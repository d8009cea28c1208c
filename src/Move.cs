/*
 * Drives a wandering 2D character: a repeating timer picks whether it walks or stands and for how
 * long, Update moves it and sets the animator flag, and raycasts turn it at ledges, walls or
 * otters.
 */
using UnityEngine;

public class Move : MonoBehaviour
{
    public float speed;
    public float distance;
    public float wallDistance;
    public float otterDistance;

    private float leftWalkTime;
    private float leftStayTime;
    private int random;

    private bool isRunning;

    public Transform groundDetection;
    public Transform wallDetection;
    public Transform otterDetection;

    public LayerMask wall;
    public LayerMask otter;

    private Animator _animator;
    void Start()
    {
        _animator = GetComponent<Animator>();
        // The first pick comes after 5 seconds, and until then random is 0, so the character
        // stands.
        InvokeRepeating("RandomNumber", 5, 1);
    }
    void Update()
    {
        if (random == 1)
        {
            leftWalkTime -= Time.deltaTime;
            if (leftWalkTime >= 0)
            {
                _animator.SetBool("isRunning", true);
                // Translate works in local space, so after the 180-degree turn Vector2.left points
                // to world right.
                transform.Translate(Vector2.left * speed * Time.deltaTime);
            }
        }
        else
        {
            leftStayTime -= Time.deltaTime;
            if (leftStayTime >= 0)
            {
                _animator.SetBool("isRunning", false);
                transform.Translate(Vector2.left * 0 * Time.deltaTime);
            }
        }

        RaycastHit2D groundInfo = Physics2D.Raycast(groundDetection.position, Vector2.down, distance);
        // The wall and otter rays point along -transform.right, the way the character faces, and
        // only hit their layer masks.
        RaycastHit2D wallInfo = Physics2D.Raycast(wallDetection.position, -transform.right, wallDistance, wall);

        RaycastHit2D otterInfo = Physics2D.Raycast(otterDetection.position, -transform.right, otterDistance, otter);

        // Turning happens when the ground ray misses, or a wall or otter is hit ahead.
        if (!groundInfo.collider || wallInfo.collider || otterInfo.collider)
        {
            if (_movingRight)
            {
                transform.eulerAngles = new Vector3(0, -180, 0);
                _movingRight = false;
            }
            else
            {
                transform.eulerAngles = new Vector3(0, 0, 0);
                _movingRight = true;
            }
        }
    }

    void RandomNumber()
    {
        // Integer Range excludes the maximum, so random is 0 or 1 and each timer gets 1 or 2
        // seconds.
        random = Random.Range(0, 2);
        leftWalkTime = Random.Range(1, 3);
        leftStayTime = Random.Range(1, 3);
    }

    bool _movingRight = true;
}
