/*
 * Turns fight hits into blood decals on the DecalStaticUnit children of this object. Start finds
 * UFE, subscribes to character and environment hits, and collects the units. For each hit, every
 * unit that is close enough and whose box around its position contains the hit point raises its
 * projector levels.
 */
using UnityEngine;
using UFE3D;

public class DecalStaticManager : MonoBehaviour {

	private UFE ufe;
	public DecalStaticUnit[] decalUnits = new DecalStaticUnit[]{};

	private void Start () {
		
		ufe = FindObjectOfType<UFE>();
		
		if(ufe != null)	{
			ufe.OnHit += OnHit;
			ufe.OnHitEnvironment += OnHitEnvionment;
		}
		
		decalUnits = GetComponentsInChildren<DecalStaticUnit>();
	}
	
	private void OnHit (HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player) {
		// Falls back to DefaultMove so that move.hits[0] can be read below.
		if (move == null || move.hits.Length == 0) {
			move = MoveInfo.DefaultMove;
		}
		
		int _indiceBlood = 0;
		Vector2 _strokeSpot = new Vector2(strokeHitBox.position.position.x, strokeHitBox.position.position.y );
		
		for (int i = 0 ; i < decalUnits.Length ; i++ ) {
			float _distance = Vector2.Distance( _strokeSpot, decalUnits[i].transform.position);
			
			// Quick distance cull that uses hitDismember.x as a radius before the box test.
			if ( _distance > decalUnits[i].hitDismember.x) {
				continue; 
			}

			// The half-size defaults to hitWeak. Guts moves use hitDismember and heavy hits use
			// hitStrong, and these two raise the intensity to 1.
			Vector2 _hitSize = new Vector2(decalUnits[i].hitWeak.x, decalUnits[i].hitWeak.y);
			
			if( move.gutsMove == true )  {
				_hitSize = new Vector2(decalUnits[i].hitDismember.x, decalUnits[i].hitDismember.y);
				_indiceBlood = 1;
				
			} else if ( move.hits[0].hitStrength == HitStrengh.Heavy ) {
				_hitSize = new Vector2(decalUnits[i].hitStrong.x, decalUnits[i].hitStrong.y) ;
				_indiceBlood = 1;
			}
			
			// The lower-left corner of a box spanning the unit position plus or minus the
			// half-size. A unit at (5,2) with size (1,0.5) accepts x from 4 to 6 and y from 1.5 to
			// 2.5.
			Vector2 _fockPosition = new Vector2(decalUnits[i].transform.position.x - _hitSize.x, decalUnits[i].transform.position.y - _hitSize.y);
			
			if( _strokeSpot.x <= _fockPosition.x + (_hitSize.x * 2) && _strokeSpot.x >=  _fockPosition.x && _strokeSpot.y <= _fockPosition.y + (_hitSize.y * 2) && _strokeSpot.y >=  _fockPosition.y){
				decalUnits[i].UpdateProjectors(_indiceBlood);
				
				// Guts moves also raise the dismember projectors by two levels, since intensity 1
				// plus 1 gives 2.
				if( move.gutsMove == true ) { 
					decalUnits[i].UpdateProjectors_Dismember(1);
				}
			}
		}
	}

	/// <summary>
	/// Environment hits always use the hitDismember box and raise both projector sets. The Vector2
	/// conversion drops z, so only x and y are compared.
	/// </summary>
	private void OnHitEnvionment( Vector3 _position ) {
		
		for (int i = 0 ; i < decalUnits.Length ; i++ ) {
			float _distance = Vector2.Distance( _position, decalUnits[i].transform.position);
			
			if ( _distance < decalUnits[i].hitDismember.x) {
				Vector2 _hitSize = new Vector2(decalUnits[i].hitDismember.x, decalUnits[i].hitDismember.y);
				Vector2 _fockPosition = new Vector2(decalUnits[i].transform.position.x - _hitSize.x, decalUnits[i].transform.position.y - _hitSize.y);
				
				if( _position.x <= _fockPosition.x + (_hitSize.x * 2) && _position.x >=  _fockPosition.x && _position.y <= _fockPosition.y + (_hitSize.y * 2) && _position.y >=  _fockPosition.y){
					decalUnits[i].UpdateProjectors(1);
					decalUnits[i].UpdateProjectors_Dismember(2);
				}
			}
		}
	}
}
