/*
 * Drives a house-skin picker panel that treats each object tagged "House" as one skin slot and
 * pairs slot i with the i-th sprite loaded from Resources/House. OnEnable rebuilds the cached slot
 * array and sprites, redraws every slot as selected, unselected or locked, and marks the slot
 * whose sprite matches the parent's House image. Start reuses those cached arrays, which are
 * already filled because Unity runs OnEnable before Start, and wires the Return button. TaskHouse
 * handles a slot click by resetting all slots and copying the chosen sprite into the House image,
 * so House.sprite holds the selection that both methods share.
 */
using UnityEngine;
using UnityEngine.UI;

public class HouseView : MonoBehaviour
{
    /// <summary>
    /// Image on the sibling "House" object; OnEnable reads its sprite to find the slot in use and
    /// TaskHouse writes it.
    /// </summary>
    private Image House;
    /// <summary>
    /// Slots found by the "House" tag; indices 1 to MapLevel get their People and Name children
    /// pushed and a sprite, so the array must hold at least MapLevel + 1 slots.
    /// </summary>
    private GameObject[] SkinHouse;
    /// <summary>
    /// Sprites from Resources/House; TaskHouse indexes them by slot name, and OnEnable needs the
    /// name of the sprite shown in House to parse as an integer.
    /// </summary>
    Sprite[] HouseContent;
    // Use this for initialization
    void Start()
    {


            // Runs after OnEnable, so SkinHouse and HouseContent are already filled; for MapLevel
            // 3 it touches slots 1, 2 and 3 and gives them sprites 1, 2 and 3.
            for (int i = 0; i < MyConstResource.MapLevel; i++)
            {
                // A slot whose Use child is already active is given the "Load/选中" image again.
                if (SkinHouse[i+1].transform.Find("Use").gameObject.activeSelf)
                {
                    Global.LoadResource(SkinHouse[i+1].gameObject, "Load/选中");
                }
                Global.Push(SkinHouse[i + 1].transform.Find("Name").gameObject);
                Global.Push(SkinHouse[i+1].transform.Find("People").gameObject);
                SkinHouse[i+1].transform.Find("People").GetComponent<Image>().sprite = HouseContent[i+1];
            }

        // The Return button passes this panel's own object to Global.Pop.
        transform.Find("Return").GetComponent<Button>().onClick.AddListener(delegate ()
        {
            Global.Pop(transform.gameObject);
        });
    }
    private void OnEnable()
    {
        // Looked up again on every enable, as are the sprites and slots below, so each opening of
        // the panel works from the current scene state.
        House = transform.parent.Find("House").GetComponent<Image>();
        HouseContent = Resources.LoadAll<Sprite>("House");
        SkinHouse = GameObject.FindGameObjectsWithTag("House");
        // When MapLevel is 0, no slot past index 0 gets its People or Name child pushed.
        if (MyConstResource.MapLevel != 0)
        {
            for (int level = 0; level < MyConstResource.MapLevel; level++)
            {
                Global.Push(SkinHouse[level+1].transform.Find("People").gameObject);
                Global.Push(SkinHouse[level+1].transform.Find("Name").gameObject);
            }
        }
        // Same range as the loop above: slot level+1 shows sprite level+1.
        for (int level = 0; level < MyConstResource.MapLevel; level++)
        {
            SkinHouse[level+1].transform.Find("People").GetComponent<Image>().sprite = HouseContent[level+1];

        }
        // Each slot is redrawn from whether its People child is active: active gives "Load/未选中",
        // inactive gives "Load/未解锁", and Use is popped in both cases.
        foreach (GameObject go in SkinHouse)
        {
            // With MapLevel 0, slot 0's Use child is pushed and given "Load/选中"; the check sits
            // inside the loop, so it repeats once per slot.
            if (MyConstResource.MapLevel == 0)
            {
                Global.Push(SkinHouse[0].transform.Find("Use").gameObject);
                Global.LoadResource(SkinHouse[0].gameObject, "Load/选中");
                }

                if (go.transform.Find("People").gameObject.activeSelf)
            {
                Global.Pop(go.transform.Find("Use").gameObject);
                Global.LoadResource(go.gameObject, "Load/未选中");
            }
            else
            {
                Global.Pop(go.transform.Find("Use").gameObject);
                Global.LoadResource(go.gameObject, "Load/未解锁");
            }
        }
        // Finds which loaded sprite the House image shows and marks that slot as in use; a sprite
        // named "3" maps to SkinHouse[2], so sprite names count from 1 while slots count from 0.
        // int.Parse throws a FormatException if the matched sprite's name is not a number.
        for (int i = 0; i < HouseContent.Length; i++)
        {
            if (House.sprite == HouseContent[i])
            {
                Sprite currentName = HouseContent[i];
                int id = int.Parse(currentName.name);
                Global.Push(SkinHouse[id-1].transform.Find("Use").gameObject);
                Global.LoadResource(SkinHouse[id-1].gameObject, "Load/选中");
                Global.Push(SkinHouse[id-1].transform.Find("Name").gameObject);

            }
        
        }
    }
    /// <summary>
    /// Reads the clicked object from the EventSystem's current selection instead of a parameter, so
    /// it must be called while that object is selected. Nothing happens unless that object's Name
    /// child is active.
    /// </summary>
    public void TaskHouse()
    {
        GameObject go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        if (go.transform.Find("Name").gameObject.activeSelf)
        {
            // All slots are reset first so that only the clicked slot ends up with "Load/选中" and
            // an active Use child.
            foreach (GameObject go1 in SkinHouse)
            {

                if (go1.transform.Find("People").gameObject.activeSelf)
                {
                    Global.Pop(go1.transform.Find("Use").gameObject);
                    Global.LoadResource(go1.gameObject, "Load/未选中");
                }
                else
                {
                    Global.Pop(go1.transform.Find("Use").gameObject);
                    Global.LoadResource(go1.gameObject, "Load/未解锁");
                }
            }
            // "PeopleSkin" takes HouseContent[0] and "PeopleSkinN" takes HouseContent[N], up to
            // 19; any other name leaves every slot reset and the House sprite unchanged.
            switch (go.name)
            {

                case "PeopleSkin":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[0];
                    break;

                case "PeopleSkin1":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[1];
                    break;

                case "PeopleSkin2":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[2];
                    break;
                case "PeopleSkin3":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[3];
                    break;
                case "PeopleSkin4":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[4];
                    break;
                case "PeopleSkin5":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[5];
                    break;
                case "PeopleSkin6":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[6];
                    break;
                case "PeopleSkin7":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[7];
                    break;
                case "PeopleSkin8":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[8];
                    break;
                case "PeopleSkin9":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[9];
                    break;
                case "PeopleSkin10":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[10];
                    break;
                case "PeopleSkin11":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[11];
                    break;
                case "PeopleSkin12":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[12];
                    break;
                case "PeopleSkin13":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[13];
                    break;
                case "PeopleSkin14":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[14];
                    break;
                case "PeopleSkin15":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[15];
                    break;
                case "PeopleSkin16":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[16];
                    break;
                case "PeopleSkin17":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[17];
                    break;
                case "PeopleSkin18":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[18];
                    break;
                case "PeopleSkin19":
                    Global.LoadResource(go.gameObject, "Load/选中");
                    Global.Push(go.transform.Find("Use").gameObject);
                    House.sprite = HouseContent[19];
                    break;
            }

        }
     }
    // Update is called once per frame
    void Update()
    {


    }
}
