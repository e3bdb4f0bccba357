/*
 * A slot holding one block. An inventory block placed here is reparented and hidden under the
 * slot, the cover shows, and the on or wrong indicator lights by name match. A match asks the
 * engine to check every slot. Touching the slot takes the block back until the engine marks all
 * items placed.
 */
using UnityEngine;

public class Element007 : MonoBehaviour {
	

	public Engine007 engine;
	public GameObject cover;
	public Entity requiredBlock;
	public Entity currentBlock;
	public GameObject indicatorOn;
	public GameObject indicatorOff;
	public GameObject indicatorWrong;

	private bool isActive;
	
	
	private void Awake() {
		// A block already assigned in the scene counts as placed; a null block converts to false.
		IsActive = currentBlock;
	}
	

	
	private void OnTouchClick() {
		if(engine.IsItemsPlaced) return;
		if(currentBlock && currentBlock.PickUp()){
			IsActive = false;
			currentBlock = null;
		}
	}

	private void OnInventoryClick(Entity entity){
		if(!currentBlock){
			currentBlock = entity;
			IsActive = true;
		}
	}

	public bool IsActive {
		get {
			return isActive;
		}
		set {
			isActive = value;
			if(isActive){
				currentBlock.removeFromInventory();
				currentBlock.gameObject.transform.parent = gameObject.transform;
				currentBlock.gameObject.transform.localPosition = Vector3.zero;
				currentBlock.gameObject.SetActive(false);
				cover.SetActive(true);
				// Blocks are compared by GameObject name, so any block with the required name
				// counts as correct.
				bool add = currentBlock.gameObject.name.Equals(requiredBlock.gameObject.name);
				indicatorOn.SetActive(add);
				indicatorWrong.SetActive(!add);
				indicatorOff.SetActive(false);
				if(add){
					engine.checkSuccess();
				}
			} else {
				cover.SetActive(false);
				if(currentBlock) currentBlock.gameObject.SetActive(true);
				indicatorOn.SetActive(false);
				indicatorWrong.SetActive(false);
				indicatorOff.SetActive(true);
			}

		}
	}


	public bool isOn(){
		return indicatorOn.activeSelf;
	}
}
