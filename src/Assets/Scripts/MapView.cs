/*
 * Draws a twenty-node progress map from two counters in MyConstResource, AnswerRound and
 * MapLevelBoxGet, and lets the player claim a reward box on it. On each enable, OnEnable picks the
 * one node whose round range holds AnswerRound, updates that node's Not, Slider and ProgressText
 * under MapContent, and resets the box state of the leading goMap entries, which Awake gathers
 * first. GetLoadBoxCoinLevel reads the UI object the EventSystem has selected and, when its live
 * box shows, advances MapLevelBoxGet and adds coins to MapLevelCoinIndex, so the next OnEnable
 * moves the live box. ReturnViewMain, wired in Start to the Return button, passes the view to
 * Global.Pop and adjusts SliderBox.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Unity calls Awake, then OnEnable, then Start on first activation, so goMap is filled before the
/// first layout pass. The Return listener is added only once, even though OnEnable runs again every
/// time the view is shown.
/// </summary>
public class MapView : MonoBehaviour {

    // Start is called before the first frame update
    void Start() {
        // Requires a direct child named "Return" that carries a Button; if either is missing, Find
        // or GetComponent yields null and the chained call throws a NullReferenceException here.
        transform.Find("Return").GetComponent<Button>().onClick.AddListener(ReturnViewMain);
    }

    /// <summary>
    /// Parent of the twenty map nodes, addressed by path as "1" to "20". Each node needs a "Not"
    /// child, a "Slider" child with an Image whose fillAmount shows the share of the node still to
    /// go, and a "ProgressText" child with a Text.
    /// </summary>
    public RectTransform MapContent;
    /// <summary>
    /// Read only in ReturnViewMain, which looks up its "BoxBG" and "SpineBox" children.
    /// </summary>
    public RectTransform SliderBox;

    /// <summary>
    /// Holds every object tagged "Map" that was active when Awake ran, because
    /// FindGameObjectsWithTag skips inactive objects. Indexes into this array are compared with
    /// MapLevelBoxGet, and each visited entry must have at least four children, with child 3
    /// holding "box", "SpineBox" and "Hint".
    /// </summary>
    GameObject[] goMap;

    /// <summary>
    /// Scratch values rewritten by whichever range block of OnEnable runs. SliderStr holds the
    /// completed percentage as text, SliderFillAmount holds the rounds still left in the current
    /// node, and FloatSliderFillAmount holds that remainder as a 0 to 1 share; each block sets all
    /// three before reading them.
    /// </summary>
    string SliderStr;
    int SliderFillAmount;
    float FloatSliderFillAmount;

    void Awake() {
        // Runs once, before the first OnEnable, so the array exists by the time the layout code
        // indexes it; map objects that become active later are not added.
        goMap = GameObject.FindGameObjectsWithTag("Map");
    }



    void OnEnable() {
        // An AnswerRound of zero or below, or of 1057 and above, matches none of the range blocks
        // below. In that case only this log line runs, and the map keeps the state it already had.
        Debug.Log("答题轮数" + MyConstResource.AnswerRound);
        // Node 1 covers rounds 1 to 9. Round 10 itself falls to the node 2 block, so node 1's
        // slider and text are left untouched from then on.
        if (MyConstResource.AnswerRound > 0 && MyConstResource.AnswerRound < 10) {
            // Only the current node's "Not" child is passed to Global.Pop; the "Not" children of
            // earlier nodes are not touched in this pass.
            Global.Pop(MapContent.transform.Find("1/Not").gameObject);
            if (MyConstResource.AnswerRound > 0 && MyConstResource.AnswerRound <= 10) {
                // Each case sets the fill to (10 - round) / 10, so the image shrinks as rounds
                // accrue: round 4 gives 0.6 and round 9 gives 0.1.
                switch (MyConstResource.AnswerRound) {
                    case 1:
                        MapContent.transform.Find("1/Slider").GetComponent<Image>().fillAmount = 0.9F;
                        break;
                    case 2:
                        MapContent.transform.Find("1/Slider").GetComponent<Image>().fillAmount = 0.8F;
                        break;
                    case 3:
                        MapContent.transform.Find("1/Slider").GetComponent<Image>().fillAmount = 0.7F;
                        break;
                    case 4:
                        MapContent.transform.Find("1/Slider").GetComponent<Image>().fillAmount = 0.6F;
                        break;
                    case 5:
                        MapContent.transform.Find("1/Slider").GetComponent<Image>().fillAmount = 0.5F;
                        break;
                    case 6:
                        MapContent.transform.Find("1/Slider").GetComponent<Image>().fillAmount = 0.4F;
                        break;
                    case 7:
                        MapContent.transform.Find("1/Slider").GetComponent<Image>().fillAmount = 0.3F;
                        break;
                    case 8:
                        MapContent.transform.Find("1/Slider").GetComponent<Image>().fillAmount = 0.2F;
                        break;
                    case 9:
                        MapContent.transform.Find("1/Slider").GetComponent<Image>().fillAmount = 0.1F;
                        break;
                    case 10:
                        MapContent.transform.Find("1/Slider").GetComponent<Image>().fillAmount = 0F;
                        break;
                    default:
                        break;
                }
            }
            if (MyConstResource.AnswerRound == 0) {
                MapContent.transform.Find("1/ProgressText").GetComponent<Text>().text = MyConstResource.AnswerRound + "%";
            }
            else {
                // Appends a literal "0" to the single-digit round to form a percentage. Round 7
                // prints "70%", the complement of the 0.3 fill that case 7 sets.
                MapContent.transform.Find("1/ProgressText").GetComponent<Text>().text = MyConstResource.AnswerRound + "0%";
            }
        }
        // Node 2 spans rounds 10 to 21, a width of 12. Every later block has the same shape with
        // wider ranges: hide and re-mark the leading box entries, pass this node's "Not" to
        // Global.Pop, then set its slider from the rounds left. Unlike the later blocks, this one
        // has no second loop keyed on MapLevelBoxGet.
        if (MyConstResource.AnswerRound >= 10 && MyConstResource.AnswerRound < 22) {

            // The bound is Length - 19 here and drops by one in each later block, down to Length -
            // 1 for node 20, so each block visits one more entry. With 20 tagged objects this loop
            // visits index 0 only. With fewer objects the bound goes to zero or below and the loop
            // is skipped.
            for (int i = 0; i < goMap.Length - 19; i++)
            {
                // Hides every child except the last. The box logic below sits inside this loop, so
                // it repeats once per hidden child and does not run at all for an entry with a
                // single child.
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    // The entry whose index equals MapLevelBoxGet shows the animated SpineBox
                    // instead of the box, and GetLoadBoxCoinLevel pays out only while that
                    // SpineBox is active. Every other visited entry gets the plain box with the
                    // "Load/MapNotBox" resource and has its Hint passed to Global.Push.
                    if (i == MyConstResource.MapLevelBoxGet) {
                        // Child 3 is addressed by position, so the box holder must stay the fourth
                        // child under each map entry or these lookups hit the wrong object.
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        // Uses the same calls GetLoadBoxCoinLevel makes after a claim, so a box
                        // that has just been claimed ends up matching every other non-live entry.
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        // Only non-live entries have their Hint passed to Global.Push here; the
                        // live entry's Hint is not touched by this loop.
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            // Only node 2's "Not" goes to Global.Pop, as with node 1.
            Global.Pop(MapContent.transform.Find("2/Not").gameObject);
            // The lower bound is strict, so at exactly round 10 the block still runs, but node 2's
            // slider and text keep whatever values the scene or an earlier enable left in them.
            // The same holds at the first round of every later node.
            if (MyConstResource.AnswerRound > 10 && MyConstResource.AnswerRound <= 22) {
                // Rounds left in node 2, from 11 at round 11 down to 1 at round 21; the range test
                // above keeps it at 1 or more.
                SliderFillAmount = 22 - MyConstResource.AnswerRound;
                // The float cast keeps the fraction, because integer division would give 0 for
                // every remainder below 12. Round 16: 6 / 12 = 0.5.
                FloatSliderFillAmount = (float)SliderFillAmount / 12;
                // Integer arithmetic truncates the completed percentage. Round 11 gives (12 - 11)
                // * 100 / 12 = 8; round 16 gives 600 / 12 = 50.
                SliderStr = ((12 - SliderFillAmount) * 100 / 12).ToString();
                // The image fill carries the share still to go, so the bar shrinks while the text
                // below grows.
                MapContent.transform.Find("2/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                // Keeps at most four characters. The percentages built here run from 0 to 100, so
                // the cut leaves them whole.
                MapContent.transform.Find("2/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 3 spans rounds 22 to 36, a width of 15. From this block on, each block adds a
        // second loop that runs when MapLevelBoxGet equals the node number minus two, which is 1
        // here.
        if (MyConstResource.AnswerRound >= 22 && MyConstResource.AnswerRound < 37) {

            // The bound is Length - 18, so with 20 tagged objects indexes 0 and 1 are visited.
            for (int i = 0; i < goMap.Length - 18; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            // When MapLevelBoxGet is 1, this loop forces the plain-box state onto entries below
            // Length - 19, one fewer than the loop above. The last entry that loop visited keeps
            // the state it was given: with 20 objects only index 0 is reset, and index 1 keeps its
            // SpineBox.
            if (MyConstResource.MapLevelBoxGet == 1) {
                for (int i = 0; i < goMap.Length - 19; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            // Only node 3's "Not" is passed to Global.Pop.
            Global.Pop(MapContent.transform.Find("3/Not").gameObject);
            if (MyConstResource.AnswerRound > 22 && MyConstResource.AnswerRound <= 37) {
                // Example for round 30: 37 - 30 = 7 rounds left, fill 7 / 15 ≈ 0.467, and text (15
                // - 7) * 100 / 15 = 53 after truncation, shown as "53%".
                SliderFillAmount = 37 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 15;
                SliderStr = ((15 - SliderFillAmount) * 100 / 15).ToString();
                MapContent.transform.Find("3/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("3/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }
        // Node 4 spans rounds 37 to 56, a width of 20. With 20 tagged objects the first loop
        // visits indexes 0 to 2, and the reset loop below fires when MapLevelBoxGet is 2.
        if (MyConstResource.AnswerRound >= 37 && MyConstResource.AnswerRound < 57) {

            for (int i = 0; i < goMap.Length - 17; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            // Covers entries below Length - 18, which with 20 objects means indexes 0 and 1, so
            // index 2 keeps the SpineBox the loop above gave it.
            if (MyConstResource.MapLevelBoxGet == 2) {
                for (int i = 0; i < goMap.Length - 18; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            // Only node 4's "Not" is passed to Global.Pop.
            Global.Pop(MapContent.transform.Find("4/Not").gameObject);
            if (MyConstResource.AnswerRound > 37 && MyConstResource.AnswerRound <= 57) {
                // Example for round 42: 57 - 42 = 15 rounds left, fill 15 / 20 = 0.75, and text 5
                // * 100 / 20 = 25, shown as "25%".
                SliderFillAmount = 57 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 20;
                SliderStr = ((20 - SliderFillAmount) * 100 / 20).ToString();
                MapContent.transform.Find("4/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("4/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 5 spans rounds 57 to 81, a width of 25. With 20 tagged objects the first loop
        // visits indexes 0 to 3, and the reset loop fires on MapLevelBoxGet 3 and covers indexes 0
        // to 2.
        if (MyConstResource.AnswerRound >= 57 && MyConstResource.AnswerRound < 82) {

            for (int i = 0; i < goMap.Length - 16; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 3) {
                for (int i = 0; i < goMap.Length - 17; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("5/Not").gameObject);
            if (MyConstResource.AnswerRound > 57 && MyConstResource.AnswerRound <= 82) {
                // Example for round 70: 12 rounds left, fill 12 / 25 = 0.48, and text 13 * 100 /
                // 25 = 52, shown as "52%".
                SliderFillAmount = 82 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 25;
                SliderStr = ((25 - SliderFillAmount) * 100 / 25).ToString();
                MapContent.transform.Find("5/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("5/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 6 spans rounds 82 to 111, a width of 30. With 20 objects the first loop visits
        // indexes 0 to 4, and the reset loop fires on MapLevelBoxGet 4 and covers 0 to 3.
        if (MyConstResource.AnswerRound >= 82 && MyConstResource.AnswerRound < 112) {

            for (int i = 0; i < goMap.Length - 15; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 4) {
                for (int i = 0; i < goMap.Length - 16; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("6/Not").gameObject);
            if (MyConstResource.AnswerRound > 82 && MyConstResource.AnswerRound <= 112) {
                // Example for round 100: 12 rounds left, fill 12 / 30 = 0.4, and text 18 * 100 /
                // 30 = 60, shown as "60%".
                SliderFillAmount = 112 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 30;
                SliderStr = ((30 - SliderFillAmount) * 100 / 30).ToString();
                MapContent.transform.Find("6/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("6/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 7 spans rounds 112 to 146, a width of 35. With 20 objects the first loop visits
        // indexes 0 to 5, and the reset loop fires on MapLevelBoxGet 5 and covers 0 to 4.
        if (MyConstResource.AnswerRound >= 112 && MyConstResource.AnswerRound < 147) {

            for (int i = 0; i < goMap.Length - 14; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 5) {
                for (int i = 0; i < goMap.Length - 15; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("7/Not").gameObject);
            if (MyConstResource.AnswerRound > 112 && MyConstResource.AnswerRound <= 147) {
                // Example for round 120: 27 rounds left, fill 27 / 35 ≈ 0.771, and text 8 * 100 /
                // 35 = 22.86, truncated to "22%".
                SliderFillAmount = 147 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 35;
                SliderStr = ((35 - SliderFillAmount) * 100 / 35).ToString();
                MapContent.transform.Find("7/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("7/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 8 spans rounds 147 to 186, a width of 40. With 20 objects the first loop visits
        // indexes 0 to 6, and the reset loop fires on MapLevelBoxGet 6 and covers 0 to 5.
        if (MyConstResource.AnswerRound >= 147 && MyConstResource.AnswerRound < 187) {

            for (int i = 0; i < goMap.Length - 13; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 6) {
                for (int i = 0; i < goMap.Length - 14; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("8/Not").gameObject);
            if (MyConstResource.AnswerRound > 147 && MyConstResource.AnswerRound <= 187) {
                // Example for round 167: 20 rounds left, fill 20 / 40 = 0.5, and text 20 * 100 /
                // 40 = 50, shown as "50%".
                SliderFillAmount = 187 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 40;
                SliderStr = ((40 - SliderFillAmount) * 100 / 40).ToString();
                MapContent.transform.Find("8/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("8/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 9 spans rounds 187 to 231, a width of 45. With 20 objects the first loop visits
        // indexes 0 to 7, and the reset loop fires on MapLevelBoxGet 7 and covers 0 to 6.
        if (MyConstResource.AnswerRound >= 187 && MyConstResource.AnswerRound < 232) {

            for (int i = 0; i < goMap.Length - 12; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 7) {
                for (int i = 0; i < goMap.Length - 13; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("9/Not").gameObject);
            if (MyConstResource.AnswerRound > 187 && MyConstResource.AnswerRound <= 232) {
                // Example for round 200: 32 rounds left, fill 32 / 45 ≈ 0.711, and text 13 * 100 /
                // 45 = 28.9, truncated to "28%".
                SliderFillAmount = 232 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 45;
                SliderStr = ((45 - SliderFillAmount) * 100 / 45).ToString();
                MapContent.transform.Find("9/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("9/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }
        
        // Node 10 spans rounds 232 to 281, a width of 50. With 20 objects the first loop visits
        // indexes 0 to 8, and the reset loop fires on MapLevelBoxGet 8 and covers 0 to 7.
        if (MyConstResource.AnswerRound >= 232 && MyConstResource.AnswerRound < 282) {

            for (int i = 0; i < goMap.Length - 11; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 8) {
                for (int i = 0; i < goMap.Length - 12; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("10/Not").gameObject);
            if (MyConstResource.AnswerRound > 232 && MyConstResource.AnswerRound <= 282) {
                // Round 233 is the first round that updates this node: 49 rounds left, fill 0.98,
                // and text 1 * 100 / 50 = 2, shown as "2%".
                SliderFillAmount = 282 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 50;
                SliderStr = ((50 - SliderFillAmount) * 100 / 50).ToString();
                MapContent.transform.Find("10/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("10/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 11 spans rounds 282 to 336, a width of 55. With 20 objects the first loop visits
        // indexes 0 to 9, and the reset loop fires on MapLevelBoxGet 9 and covers 0 to 8.
        if (MyConstResource.AnswerRound >= 282 && MyConstResource.AnswerRound < 337) {

            for (int i = 0; i < goMap.Length - 10; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 9) {
                for (int i = 0; i < goMap.Length - 11; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("11/Not").gameObject);
            if (MyConstResource.AnswerRound > 282 && MyConstResource.AnswerRound <= 337) {
                // Example for round 300: 37 rounds left, fill 37 / 55 ≈ 0.673, and text 1800 / 55
                // = 32.7, truncated to "32%".
                SliderFillAmount = 337 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 55;
                SliderStr = ((55 - SliderFillAmount) * 100 / 55).ToString();
                MapContent.transform.Find("11/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("11/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 12 spans rounds 337 to 396, a width of 60. With 20 objects the first loop visits
        // indexes 0 to 10, and the reset loop fires on MapLevelBoxGet 10 and covers 0 to 9.
        if (MyConstResource.AnswerRound >= 337 && MyConstResource.AnswerRound < 397) {

            for (int i = 0; i < goMap.Length - 9; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 10) {
                for (int i = 0; i < goMap.Length - 10; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("12/Not").gameObject);
            if (MyConstResource.AnswerRound > 337 && MyConstResource.AnswerRound <= 397) {
                // Example for round 367: 30 rounds left, fill 30 / 60 = 0.5, shown as "50%".
                SliderFillAmount = 397 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 60;
                SliderStr = ((60 - SliderFillAmount) * 100 / 60).ToString();
                MapContent.transform.Find("12/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("12/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 13 spans rounds 397 to 461, a width of 65. With 20 objects the first loop visits
        // indexes 0 to 11, and the reset loop fires on MapLevelBoxGet 11 and covers 0 to 10.
        if (MyConstResource.AnswerRound >= 397 && MyConstResource.AnswerRound < 462) {

            for (int i = 0; i < goMap.Length - 8; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 11) {
                for (int i = 0; i < goMap.Length - 9; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("13/Not").gameObject);
            if (MyConstResource.AnswerRound > 397 && MyConstResource.AnswerRound <= 462) {
                // Example for round 450: 12 rounds left, fill 12 / 65 ≈ 0.185, and text 5300 / 65
                // = 81.5, truncated to "81%".
                SliderFillAmount = 462 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 65;
                SliderStr = ((65 - SliderFillAmount) * 100 / 65).ToString();
                MapContent.transform.Find("13/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("13/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 14 spans rounds 462 to 531, a width of 70. With 20 objects the first loop visits
        // indexes 0 to 12, and the reset loop fires on MapLevelBoxGet 12 and covers 0 to 11.
        if (MyConstResource.AnswerRound >= 462 && MyConstResource.AnswerRound < 532) {

            for (int i = 0; i < goMap.Length - 7; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 12) {
                for (int i = 0; i < goMap.Length - 8; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("14/Not").gameObject);
            if (MyConstResource.AnswerRound > 462 && MyConstResource.AnswerRound <= 532) {
                // Example for round 531, the node's last round: 1 round left, fill 1 / 70 ≈ 0.014,
                // and text 6900 / 70 = 98.6, shown as "98%". No node reaches 100% this way,
                // because the next round moves to the following block.
                SliderFillAmount = 532 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 70;
                SliderStr = ((70 - SliderFillAmount) * 100 / 70).ToString();
                MapContent.transform.Find("14/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("14/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 15 spans rounds 532 to 606, a width of 75. With 20 objects the first loop visits
        // indexes 0 to 13, and the reset loop fires on MapLevelBoxGet 13 and covers 0 to 12.
        if (MyConstResource.AnswerRound >= 532 && MyConstResource.AnswerRound < 607) {

            for (int i = 0; i < goMap.Length - 6; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 13) {
                for (int i = 0; i < goMap.Length - 7; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("15/Not").gameObject);
            if (MyConstResource.AnswerRound > 532 && MyConstResource.AnswerRound <= 607) {
                // Example for round 550: 57 rounds left, fill 57 / 75 = 0.76, and text 18 * 100 /
                // 75 = 24, shown as "24%".
                SliderFillAmount = 607 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 75;
                SliderStr = ((75 - SliderFillAmount) * 100 / 75).ToString();
                MapContent.transform.Find("15/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("15/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 16 spans rounds 607 to 686, a width of 80. With 20 objects the first loop visits
        // indexes 0 to 14, and the reset loop fires on MapLevelBoxGet 14 and covers 0 to 13.
        if (MyConstResource.AnswerRound >= 607 && MyConstResource.AnswerRound < 687) {

            for (int i = 0; i < goMap.Length - 5; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 14) {
                for (int i = 0; i < goMap.Length - 6; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("16/Not").gameObject);
            if (MyConstResource.AnswerRound > 607 && MyConstResource.AnswerRound <= 687) {
                // Example for round 647: 40 rounds left, fill 40 / 80 = 0.5, shown as "50%".
                SliderFillAmount = 687 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 80;
                SliderStr = ((80 - SliderFillAmount) * 100 / 80).ToString();
                MapContent.transform.Find("16/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("16/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 17 spans rounds 687 to 771, a width of 85. With 20 objects the first loop visits
        // indexes 0 to 15, and the reset loop fires on MapLevelBoxGet 15 and covers 0 to 14.
        if (MyConstResource.AnswerRound >= 687 && MyConstResource.AnswerRound < 772) {

            for (int i = 0; i < goMap.Length - 4; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 15) {
                for (int i = 0; i < goMap.Length - 5; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("17/Not").gameObject);
            if (MyConstResource.AnswerRound > 687 && MyConstResource.AnswerRound <= 772) {
                // Example for round 700: 72 rounds left, fill 72 / 85 ≈ 0.847, and text 1300 / 85
                // = 15.3, truncated to "15%".
                SliderFillAmount = 772 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 85;
                SliderStr = ((85 - SliderFillAmount) * 100 / 85).ToString();
                MapContent.transform.Find("17/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("17/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 18 spans rounds 772 to 861, a width of 90. With 20 objects the first loop visits
        // indexes 0 to 16, and the reset loop fires on MapLevelBoxGet 16 and covers 0 to 15.
        if (MyConstResource.AnswerRound >= 772 && MyConstResource.AnswerRound < 862) {

            for (int i = 0; i < goMap.Length - 3; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 16) {
                for (int i = 0; i < goMap.Length - 4; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("18/Not").gameObject);
            if (MyConstResource.AnswerRound > 772 && MyConstResource.AnswerRound <= 862) {
                // Example for round 800: 62 rounds left, fill 62 / 90 ≈ 0.689, and text 2800 / 90
                // = 31.1, truncated to "31%".
                SliderFillAmount = 862 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 90;
                SliderStr = ((90 - SliderFillAmount) * 100 / 90).ToString();
                MapContent.transform.Find("18/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("18/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 19 spans rounds 862 to 956, a width of 95. With 20 objects the first loop visits
        // indexes 0 to 17, and the reset loop fires on MapLevelBoxGet 17 and covers 0 to 16.
        if (MyConstResource.AnswerRound >= 862 && MyConstResource.AnswerRound < 957) {

            for (int i = 0; i < goMap.Length - 2; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            if (MyConstResource.MapLevelBoxGet == 17) {
                for (int i = 0; i < goMap.Length - 3; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("19/Not").gameObject);
            if (MyConstResource.AnswerRound > 862 && MyConstResource.AnswerRound <= 957) {
                // Example for round 900: 57 rounds left, fill 57 / 95 = 0.6, and text 3800 / 95 =
                // 40, shown as "40%".
                SliderFillAmount = 957 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 95;
                SliderStr = ((95 - SliderFillAmount) * 100 / 95).ToString();
                MapContent.transform.Find("19/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("19/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }

        // Node 20 spans rounds 957 to 1056, a width of 100, and is the last range; no block
        // handles round 1057 or above. The reset loop fires on MapLevelBoxGet 18.
        if (MyConstResource.AnswerRound >= 957 && MyConstResource.AnswerRound < 1057) {

            // The bound is Length - 1, so with 20 objects indexes 0 to 18 are visited. The final
            // entry of goMap is never reached by any block.
            for (int i = 0; i < goMap.Length - 1; i++) {
                for (int j = 0; j < goMap[i].transform.childCount - 1; j++) {
                    goMap[i].transform.GetChild(j).gameObject.SetActive(false);
                    if (i == MyConstResource.MapLevelBoxGet) {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(false);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(true);
                    }
                    else {
                        goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                        goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                        Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                        Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                    }
                }
            }
            // Covers entries below Length - 2, which with 20 objects means indexes 0 to 17, so
            // index 18 keeps the SpineBox set above.
            if (MyConstResource.MapLevelBoxGet == 18) {
                for (int i = 0; i < goMap.Length - 2; i++) {
                    goMap[i].transform.GetChild(3).Find("box").gameObject.SetActive(true);
                    goMap[i].transform.GetChild(3).Find("SpineBox").gameObject.SetActive(false);
                    Global.LoadResource(goMap[i].transform.GetChild(3).Find("box").gameObject, "Load/MapNotBox");
                    Global.Push(goMap[i].transform.GetChild(3).Find("Hint").gameObject);
                }
            }

            Global.Pop(MapContent.transform.Find("20/Not").gameObject);
            if (MyConstResource.AnswerRound > 957 && MyConstResource.AnswerRound <= 1057) {
                SliderFillAmount = 1057 - MyConstResource.AnswerRound;
                FloatSliderFillAmount = (float)SliderFillAmount / 100;
                // With a width of 100, the percentage equals the rounds done. Round 1000: 57
                // rounds left, fill 0.57, text "43%".
                SliderStr = ((100 - SliderFillAmount) * 100 / 100).ToString();
                MapContent.transform.Find("20/Slider").GetComponent<Image>().fillAmount = FloatSliderFillAmount;
                MapContent.transform.Find("20/ProgressText").GetComponent<Text>().text = SliderStr.Substring(0, Mathf.Min(4, SliderStr.Length)) + "%";
            }
        }
    }

    /// <summary>
    /// Handler for the Return button, wired in Start. It first passes this view's GameObject to
    /// Global.Pop and then may update SliderBox, so the SliderBox calls run after the view itself
    /// has been handed off.
    /// </summary>
    public void ReturnViewMain() {
        Global.Pop(transform.gameObject);

        // The two tests read different counters. MapLevelBoxGet is incremented by
        // GetLoadBoxCoinLevel, and MapLevel is only read here. With MapLevelBoxGet at 0, or
        // MapLevel at 20 or more, SliderBox is left unchanged.
        if (MyConstResource.MapLevelBoxGet >= 1 && MyConstResource.MapLevel < 20) {
            // Passes SliderBox's "BoxBG" to Global.Push and its "SpineBox" to Global.Pop, the
            // reverse of the pairing OnEnable gives the live map entry.
            Global.Push(SliderBox.transform.Find("BoxBG").gameObject);
            Global.Pop(SliderBox.transform.Find("SpineBox").gameObject);
        }
    }

    /// <summary>
    /// A public handler to which this class adds no listener. It acts on
    /// EventSystem.current.currentSelectedGameObject, which must be non-null, must have "SpineBox",
    /// "box" and "Hint" children, and must sit under a parent named "1" to "20". If a child is
    /// missing, Find returns null and the chained .gameObject throws.
    /// </summary>
    public void GetLoadBoxCoinLevel() {
        GameObject currentEventObj = EventSystem.current.currentSelectedGameObject;
        // Only an object whose SpineBox is active pays out. OnEnable activates SpineBox on the
        // goMap entry whose index equals MapLevelBoxGet, and any other selected box falls through
        // with no change.
        if (currentEventObj.transform.Find("SpineBox").gameObject.activeSelf) {
            // Raising the counter makes the next OnEnable mark the following goMap index as live.
            // It also decides which block's reset loop fires for the current round range.
            MyConstResource.MapLevelBoxGet++;
            // WatchVideo is assigned before Global.Instance.GetAdv(1, 12) runs, so anything
            // reached through that call sees the value 13.
            MyConstResource.WatchVideo = 13;
            Global.Instance.GetAdv(1, 12);
            // Chooses the coin amount by the parent's name: 1000 for "1", rising by 200 per node
            // to 2000 at "6", then by 500 per node to 8500 at "19", and 10000 at "20". For
            // example, a claim under "8" adds 3000. Any other name adds nothing, although
            // MapLevelBoxGet has already been incremented.
            switch (currentEventObj.transform.parent.name) {
                case "1":
                    MyConstResource.MapLevelCoinIndex += 1000;
                    break;
                case "2":
                    MyConstResource.MapLevelCoinIndex += 1200;
                    break;
                case "3":
                    MyConstResource.MapLevelCoinIndex += 1400;
                    break;
                case "4":
                    MyConstResource.MapLevelCoinIndex += 1600;
                    break;
                case "5":
                    MyConstResource.MapLevelCoinIndex += 1800;
                    break;
                case "6":
                    MyConstResource.MapLevelCoinIndex += 2000;
                    break;
                case "7":
                    MyConstResource.MapLevelCoinIndex += 2500;
                    break;
                case "8":
                    MyConstResource.MapLevelCoinIndex += 3000;
                    break;
                case "9":
                    MyConstResource.MapLevelCoinIndex += 3500;
                    break;
                case "10":
                    MyConstResource.MapLevelCoinIndex += 4000;
                    break;
                case "11":
                    MyConstResource.MapLevelCoinIndex += 4500;
                    break;
                case "12":
                    MyConstResource.MapLevelCoinIndex += 5000;
                    break;
                case "13":
                    MyConstResource.MapLevelCoinIndex += 5500;
                    break;
                case "14":
                    MyConstResource.MapLevelCoinIndex += 6000;
                    break;
                case "15":
                    MyConstResource.MapLevelCoinIndex += 6500;
                    break;
                case "16":
                    MyConstResource.MapLevelCoinIndex += 7000;
                    break;
                case "17":
                    MyConstResource.MapLevelCoinIndex += 7500;
                    break;
                case "18":
                    MyConstResource.MapLevelCoinIndex += 8000;
                    break;
                case "19":
                    MyConstResource.MapLevelCoinIndex += 8500;
                    break;
                case "20":
                    MyConstResource.MapLevelCoinIndex += 10000;
                    break;
                default:
                    break;
            }

            // Leaves the claimed box in the same state OnEnable gives non-live entries: SpineBox
            // goes to Global.Pop, box goes to Global.Push with the "Load/MapNotBox" resource, and
            // Hint goes to Global.Push.
            Global.Pop(currentEventObj.transform.Find("SpineBox").gameObject);
            Global.Push(currentEventObj.transform.Find("box").gameObject);
            Global.LoadResource(currentEventObj.transform.Find("box").gameObject, "Load/MapNotBox");
            Global.Push(currentEventObj.transform.Find("Hint").gameObject);
        }
    }

    // Update is called once per frame
    void Update() {

    }
}
