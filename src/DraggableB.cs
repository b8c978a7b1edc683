/*
 * Runs a drag-and-drop assembly puzzle. A tag from "S1" to "Sn" pairs each UI sprite with a drop
 * target and a 3D model part, and parts unlock in array order. When a drop matches, DropZoneB
 * calls EnableOriginal, which gives the part back its own material and unlocks the next one. Start
 * and FindObjs set up the parts, and Update moves the dragged sprite toward the pointer. OnEndDrag
 * sends the sprite back to its saved position. spriteNum, count and the static dropped flag are
 * shared across these calls and DropZoneB.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class DraggableB : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public static int ObsCount;

    public GameObject[] draggableSprite;
    public GameObject[] dropSprite;
    Vector3[] spritePos;


    public GameObject[] fbx_3DModel;
    Material[] orignalMat;
    public Material yellowMaterial;

    public float speed = 5f;
    Vector3 lastpos;

    bool event_true;
    bool dragend;
    public bool takingPos;
    public int spriteNum;
    bool once;
    public int totalParts;

    GameObject finger;
    GameObject cam;

    private bool activeUpdate = false;

    public static DraggableB instance;

    string tagToBeFind;
    int count;

    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        // FindObjs fills spritePos, and that array is only created further down, so FindObjs runs
        // 0.1 s later rather than here.
        Invoke("FindObjs",0.1f);
        totalParts = fbx_3DModel.Length;
        spritePos = new Vector3[totalParts];
        orignalMat = new Material[totalParts];
        


        for (int i = 0; i < totalParts; i++)
        {
            orignalMat[i] = fbx_3DModel[i].GetComponent<MeshRenderer>().material;
            fbx_3DModel[i].GetComponent<MeshRenderer>().material = yellowMaterial;

            // The matching tags pair each sprite with its drop target, so OnBeginDrag and
            // DropZoneB can find the part index through them; for example, index 0 gets "S1".
            draggableSprite[i].tag = "S" + (i + 1);
            dropSprite[i].tag = "S" + (i + 1);

            dropSprite[i].SetActive(false);
        }

        
    }

    void FindObjs()
    {
        for (int i = 0; i < totalParts; i++)
        {
            spritePos[i] = draggableSprite[i].GetComponent<RectTransform>().localPosition;
            fbx_3DModel[i].GetComponent<MeshRenderer>().enabled = false;

            Debug.Log("Working");
        }

        activeUpdate = true;

        // Only the first sprite's button starts out interactable and only model 0 is shown;
        // EnableOriginal unlocks the others one at a time.
        for (int i = 1; i < draggableSprite.Length; i++)
        {
            draggableSprite[i].GetComponent<Button>().interactable = false;
        }

        HighlightTheDesiredObject(0);
        
    }

    // Update is called once per frame
    void Update()
    {
        // EnableOriginal pushes spriteNum past totalParts, which stops this follow until the next
        // drag picks a sprite.
        if (activeUpdate && event_true && spriteNum <= totalParts)
        {
            if (draggableSprite[spriteNum]!= null)
            { draggableSprite[spriteNum].transform.position = Vector3.Lerp(draggableSprite[spriteNum].transform.position, lastpos, Time.deltaTime * speed); }
        }
    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        try
        {
            dragend = false;
            event_true = true;
            lastpos = eventData.position;
            for (int i = 0; i < totalParts; i++)
            {
                tagToBeFind = "S" + (i + 1).ToString();
                // Compares the selected object's tag with each "S" tag to find which part is being
                // dragged; a null selectedObject throws and is caught below, which skips the
                // highlight.
                if (eventData.selectedObject.tag == tagToBeFind)
                {
                    spriteNum = i;
                    spritePos[i] = draggableSprite[i].GetComponent<RectTransform>().localPosition;
                    dropSprite[i].SetActive(true);
                    draggableSprite[spriteNum].transform.DOScale(1.5f, 0.1f).SetEase(Ease.InOutSine);
                    print("Tag of Picked " + tagToBeFind);
                }
            }

            HighlightTheDesiredObject(spriteNum);
        }
        catch (System.NullReferenceException)
        {
            print("...Exception Handeled...");
        }

    }
    public void OnDrag(PointerEventData eventData)
    {
        dragend = false;
        lastpos = eventData.position;
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        try
        {
            lastpos = eventData.position;
            dragend = true;
            event_true = false;
            dropSprite[spriteNum].SetActive(false);

            // When takingPos is set, the part's model is hidden, and the sprite neither returns to
            // its place nor loses its highlight.
            if (takingPos)
            {
                fbx_3DModel[spriteNum].SetActive(false);
                return;
            }
            else
            {
                if (draggableSprite[spriteNum] != null)
                {
                    draggableSprite[spriteNum].GetComponent<RectTransform>().DOAnchorPos(spritePos[spriteNum], 0.5f).SetEase(Ease.InOutSine);
                    draggableSprite[spriteNum].transform.DOScale(1f, 0.1f).SetEase(Ease.InOutSine);
                }
            }

            // After a matching drop, dropped stays true until NotDropped clears it 0.1 s later, so
            // the model stays visible; otherwise the highlight is switched off.
            if (!DropZoneB.dropped)
            {
                DisableHighlighter(spriteNum);
            }
        }
        catch (System.IndexOutOfRangeException)
        {
            // If EnableOriginal has already moved spriteNum past the arrays, the first index above
            // throws and control lands here, adding one to ObsCount.
            ObsCount++;
            print("...Exception Handeled...");
        }

    }
    public void HighlightTheDesiredObject(int n)
    {
       fbx_3DModel[n].GetComponent<MeshRenderer>().enabled = true;
    }
    void DisableHighlighter(int n)
    {
       if(n > totalParts)
       {
            return;
       }


        fbx_3DModel[n].GetComponent<MeshRenderer>().enabled = false;


    }

    public void NotDropped()
    {
        DropZoneB.dropped = false;
    }

    public void EnableOriginal(int n)
    {
        
        
        fbx_3DModel[n].GetComponent<MeshRenderer>().material = orignalMat[n];


        fbx_3DModel[n].gameObject.tag = "Untagged";
        dropSprite[spriteNum].SetActive(false);
        // With the index past every part, Update and DropZoneB ignore the sprite until a new drag
        // sets spriteNum.
        spriteNum = totalParts + 1;
        Invoke("NotDropped", 0.1f);

        count++;
        // count is the number of parts placed and also the index of the next part to unlock. With
        // 3 parts, the first drop enables button 1, shows model 1 and slides sprites 1 and 2 up by
        // 140 units; the third drop unlocks nothing.
        if (count < totalParts)
        {
            draggableSprite[count].GetComponent<Button>().interactable = true;
            HighlightTheDesiredObject(count);
            for (int i = count; i < totalParts; i++)
            {
                RectTransform r = draggableSprite[i].GetComponent<RectTransform>();
                r.DOAnchorPosY(r.localPosition.y + 140, 0.5f).SetEase(Ease.InOutBounce);
            }
        }

    }
}
