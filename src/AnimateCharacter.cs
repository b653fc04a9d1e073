/*
 * Each frame, reads the Animator's base-layer state and, for Idle, Running or Jumping, sets the
 * isJumping and isRunning parameters from the grounded flag of the CharacterController found on
 * "Jackie" and from the Horizontal input axis. Start must find both components before Update reads
 * them, since Update uses JL without a null check.
 */
using UnityEngine;

public class AnimateCharacter : MonoBehaviour
{
	
	protected Animator animator;
	public float DirectionDampTime = .25f;
	private CharacterController JL;

	// Use this for initialization
	void Start () {

		animator = GetComponent<Animator>();
		JL = GameObject.Find("Jackie").GetComponent<CharacterController>();

	}
	
	// Update is called once per frame
	void Update () {
			
		// All parameter work is skipped when Start found no Animator on this object.
		if(animator ) { 
			
			AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);  
			
			if (stateInfo.nameHash == Animator.StringToHash("Base Layer.Idle")) 
			{ 
				if(!JL.isGrounded){
					animator.SetBool ("isJumping", true);
					animator.SetBool ("isRunning",false);
					}else{
						animator.SetBool("isJumping",false);
						}

				// Horizontal values between -0.1 and 0.1 count as no input, so 0.05 leaves Idle
				// alone, while in Running it clears isRunning.
				if ( Input.GetAxis("Horizontal")>0.1){
					animator.SetTrigger("isRunning");
				}
				else if(Input.GetAxis("Horizontal")<-0.1){
					animator.SetTrigger("isRunning");
				}
			}			

			if (stateInfo.nameHash == Animator.StringToHash("Base Layer.Running")) 
			{ 
				if(!JL.isGrounded){
					animator.SetBool ("isJumping", true);
					animator.SetBool ("isRunning",false);
					}else{
						animator.SetBool("isJumping",false);
						}
						
				if (Input.GetAxis("Horizontal")<0.1 && Input.GetAxis("Horizontal")>-0.1){
					animator.SetBool("isRunning",false);
				}
				
			}
			
			if (stateInfo.nameHash == Animator.StringToHash("Base Layer.Jumping")) 
			{    

				if ( JL.isGrounded){
					animator.SetBool("isJumping", false);
				}
				else {
					animator.SetBool("isJumping", true);
				}
				
				if (Input.GetAxis("Horizontal") != 0.0f){ 
					animator.SetTrigger("isRunning");
				}
				else {
					animator.SetBool("isRunning", false);
				}
			}
		}
	}
}
