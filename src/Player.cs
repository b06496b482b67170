/*
 * Moves the player sideways from the Horizontal axis and jumps on Space while it touches a layer 8
 * or layer 9 collider. Collision enter and exit keep contact counts for those two layers, which
 * gate jumping, and entering either layer clears the jump state. The stop flag, set by other
 * scripts, freezes facing, movement and jumping.
 */
using UnityEngine;

public class Player : MonoBehaviour 
{
	public static Player instance;
	
	public float speed = 10;
	public float jump = 10;
	
	public bool stop;
	
	public LayerMask mask;
	
	public bool isJumpAnimation;
	
	bool isJump = false;
	
	int obliquely = 0;
	int ground = 0;
	
	Transform cachedTransform;
	Animator cachedAnimator;
	Rigidbody2D cachedRigidbody;
	
	void Awake()
	{
		instance = this;
		cachedTransform = transform;
		cachedAnimator = gameObject.GetComponent<Animator>();
		cachedRigidbody = GetComponent<Rigidbody2D>();
	}
	
	void Update()
	{	
		if (Input.GetKey(KeyCode.D))
		{
			// Setting the x scale to 1 or -1 mirrors the sprite to face the pressed direction.
			if (cachedTransform.localScale.x != 1 && !stop)
			{
				cachedTransform.localScale = new Vector3(1, cachedTransform.localScale.y, cachedTransform.localScale.z);
			}
		}
		
		if (Input.GetKey(KeyCode.A))
		{
			if (cachedTransform.localScale.x != -1 && !stop)
			{
				cachedTransform.localScale = new Vector3(-1, cachedTransform.localScale.y, cachedTransform.localScale.z);
			}
		}
		
		//Move
		if (!stop)
		{
			// Horizontal motion changes the position directly; vertical motion comes from the
			// rigidbody velocity set on jump.
			cachedTransform.position += Vector3.right * speed * Input.GetAxis("Horizontal") * Time.deltaTime;
		}
		
		cachedAnimator.SetBool("Walk", Mathf.Abs(Input.GetAxis("Horizontal")) > 0.02f && !isJump && !stop);
		
		//Jump
		if (obliquely > 0 && !isJump)
		{
			// While touching a layer 8 collider and not jumping, velocity is zeroed each frame so
			// the body holds still there.
			cachedRigidbody.velocity = Vector2.zero;
		}
		
		if (Input.GetKeyDown(KeyCode.Space))
		{
			if (obliquely > 0 || ground > 0)
			{
				if (!stop)
				{
					// The x velocity is zero; sideways movement comes only from the position
					// change above.
					cachedRigidbody.velocity = new Vector2(0, jump);
					isJump = true;
					isJumpAnimation = true;
				}
			}
		}
		
		cachedAnimator.SetBool("Jump", isJumpAnimation);
	}
	
	void OnCollisionEnter2D(Collision2D coll)
	{
		// Counts rather than flags let the player touch several colliders of one layer at once,
		// with each exit removing one.
		if (coll.gameObject.layer == 8)
		{
			obliquely++;
		}
		
		if (coll.gameObject.layer == 9)
		{
			ground++;
		}
		
		if (coll.gameObject.layer == 8 || coll.gameObject.layer == 9)
		{
			// Landing on either layer ends the jump and its animation.
			isJump = false;
			isJumpAnimation = false;
		}
	}
	
	void OnCollisionExit2D(Collision2D coll)
	{
		if (coll.gameObject.layer == 8 && obliquely > 0)
		{
			obliquely--;
		}
		
		if (coll.gameObject.layer == 9 && ground > 0)
		{
			ground--;
		}
	}
	
	/// <summary>
	/// Marks the player airborne and clears contacts; a later exit from a collider touched before
	/// leaves the counts at zero.
	/// </summary>
	public void Jump()
	{
		isJump = true;
		obliquely = 0;
		ground = 0;
	}
}
