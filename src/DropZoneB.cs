/*
 * Accepts a dropped DraggableB sprite when this target's tag matches the sprite's "S" tag. It then
 * hides the sprite, raises the shared dropped flag and has DraggableB restore that part.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;


public class DropZoneB : MonoBehaviour, IDropHandler
{
    public static bool dropped;

    public void Start()
    {
        dropped = false;
    }

    public void OnDrop(PointerEventData eventData)
    {
        DraggableB d = eventData.pointerDrag.GetComponent<DraggableB>();

        if (DraggableB.instance.spriteNum <= DraggableB.instance.totalParts)
        {
            if (this.gameObject.tag == d.draggableSprite[d.spriteNum].gameObject.tag)
            {
                d.draggableSprite[d.spriteNum].SetActive(false);
                // Turning off raycasts stops this target from receiving any later drop.
                this.gameObject.GetComponent<Image>().raycastTarget = false;

                dropped = true;
                for (int i = 0; i <= DraggableB.instance.totalParts; i++)
                {
                    if (i == DraggableB.instance.spriteNum)
                    {
                        DraggableB.instance.EnableOriginal(i);
                    }
                }
            }
        }
    }
}
