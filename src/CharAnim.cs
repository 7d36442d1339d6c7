using UnityEngine;

public class CharAnim : MonoBehaviour {
	
	Animator anim;
	int jumpHash = Animator.StringToHash("Jump");
	int walkStateHash = Animator.StringToHash("Base Layer.Walk");
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		float v = Input.GetAxis("Vertical");//Z axis is forward and back.
		anim.SetFloat("volosity", v);//adjgust anim blend tree.
		
		AnimatorStateInfo stateInfo = anim.GetCurrentAnimatorStateInfo(0);
		// A jump is only triggered while the base layer is in the Walk state.
		if(Input.GetKeyDown(KeyCode.Space) && stateInfo.nameHash == walkStateHash)
		{
			anim.SetTrigger(jumpHash);
		}
	}
}
