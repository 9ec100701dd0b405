/*
 * Keeps a skin-selection panel in step with progress and with the skin in use. Cards tagged "Skin"
 * each have People, Name and Use children, and objects tagged "PeopleSkin" stand for the equipped
 * character. OnEnable rebuilds every card on each showing. It unlocks cards 1..MapLevel, gives
 * them sprites, then sets each card's background to the selected, unselected or locked image and
 * marks the equipped card. TaskSkin handles a click on a card: it resets all cards, pops every
 * PeopleSkin object and pushes the numbered child of People that matches the clicked card's name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;



    public class PeopleSkinView : MonoBehaviour
    {
        /// <summary>
        /// Sibling object named "People", found in Start; TaskSkin pushes its children named
        /// "1".."20".
        /// </summary>
        private RectTransform People;

        /// <summary>
        /// Every "Skin"-tagged card, taken by array position: index 0 is the card used when
        /// MapLevel is 0, and index i+1 is the card unlocked by level step i.
        /// </summary>
        private GameObject[] SkinPeo;

        /// <summary>
        /// "PeopleSkin"-tagged objects; OnEnable reads an active one's name as a 1-based card
        /// number, and TaskSkin re-queries the array before popping them all.
        /// </summary>
        private GameObject[] PeopleSkin;
        // Use this for initialization
        void Start()
        {
            // Found through the parent, so People must be a sibling of this panel; the Return
            // button pops this panel's own GameObject.
            People = transform.parent.Find("People").GetComponent<RectTransform>();
			//关闭按钮
			this.transform.Find("Return").GetComponent<Button>().onClick.AddListener(() =>
			{
                Global.Pop(this.gameObject);
			});
        }
        private void OnEnable()
        {
            // Queried again on every enable rather than cached in Start, so the card states
            // reflect the current MapLevel.
            SkinPeo = GameObject.FindGameObjectsWithTag("Skin");
            PeopleSkin = GameObject.FindGameObjectsWithTag("PeopleSkin");
            if(MyConstResource.MapLevel != 0)
            {
                // With MapLevel n, cards SkinPeo[1]..SkinPeo[n] get People and Name pushed and
                // card 0 is skipped; e.g. n = 2 touches indices 1 and 2, so the array needs more
                // than n elements.
                for(int i =0;i< MyConstResource.MapLevel;i++)
                {
                    Global.Push(SkinPeo[i + 1].transform.Find("People").gameObject);
                    Global.Push(SkinPeo[i + 1].transform.Find("Name").gameObject);
                   
                }
                
            }
            // The sprite number is one more than the array index: SkinPeo[1] loads "People/2" and
            // SkinPeo[2] loads "People/3". The loop does nothing when MapLevel is 0.
            for (int i = 0; i < MyConstResource.MapLevel; i++)
            {
                Debug.Log(1);
                int index = i + 2;
                SkinPeo[i + 1].transform.Find("People").GetComponent<Image>().sprite = Resources.Load<Sprite>("People/" + index);
            }
            // A card whose People child is active counts as unlocked and gets the unselected
            // image; otherwise it gets the locked one, and Use is popped either way. The MapLevel
            // 0 branch runs on every pass, so card 0 gets Use and the selected image back after
            // its own pass resets them, as long as another card follows it.
            foreach (GameObject item in SkinPeo)
            {
                if(MyConstResource.MapLevel == 0)
                {
                    Global.Push(SkinPeo[0].transform.Find("Use").gameObject);
                    Global.LoadResource(SkinPeo[0].gameObject, "Load/选中");
                }
                if (item.transform.Find("People").gameObject.activeSelf)
                {
                    Global.Pop(item.transform.Find("Use").gameObject);
                    Global.LoadResource(item.gameObject, "Load/未选中");
                }
                else
                {
                    Global.Pop(item.transform.Find("Use").gameObject);

                    Global.LoadResource(item.gameObject, "Load/未解锁");
                }
            }
            // An active PeopleSkin object named N marks card SkinPeo[N-1] as equipped: Use, the
            // selected image and Name are pushed. For example, "3" maps to SkinPeo[2]. int.Parse
            // throws if the name is not an integer.
            for (int i = 0; i < PeopleSkin.Length; i++)
            {
               
                if(PeopleSkin[i].gameObject.activeSelf)
                {
                    GameObject obj = PeopleSkin[i];
                    int index = int.Parse(obj.name);
                    Global.Push(SkinPeo[index - 1].transform.Find("Use").gameObject);
                    Global.LoadResource(SkinPeo[index -1 ].gameObject, "Load/选中");
                    Global.Push(SkinPeo[index - 1].transform.Find("Name").gameObject);
				}
            }
        }
        /// <summary>
        /// The click handler takes no arguments, so the clicked card comes from the EventSystem's
        /// current selection. A card whose People child is inactive (locked) does nothing.
        /// </summary>
        public void TaskSkin()
        {
            GameObject current = EventSystem.current.currentSelectedGameObject;

            if (current.transform.Find("People").gameObject.activeSelf)
            {

                foreach (var item in SkinPeo)
                {
                }
                // Turns on the clicked card's Name image directly, before the reset loop below
                // runs over all cards.
                current.transform.Find("Name").GetComponent<Image>().enabled = true;
                // Same unselected/locked reset as in OnEnable, so only the card handled in the
                // switch ends up selected.
                foreach (var item in SkinPeo)
                {
                    if(item.transform.Find("People").gameObject.activeSelf)
                    {
                        Global.LoadResource(item, "Load/未选中");

                        Global.Pop(item.transform.Find("Use").gameObject);
                    }
                    else
                    {
                        Global.LoadResource(item, "Load/未解锁");

                        Global.Pop(item.transform.Find("Use").gameObject);

                    }
                }
                // Pops every PeopleSkin object so that only the one pushed in the switch stays.
                PeopleSkin = GameObject.FindGameObjectsWithTag("PeopleSkin");
                foreach (var item in PeopleSkin)
                {
                    Global.Pop(item.gameObject);
                }
                // The card name picks the People child: "PeopleSkin" maps to "1", and
                // "PeopleSkinK" maps to K+1, e.g. "PeopleSkin4" maps to "5", up to "PeopleSkin19"
                // mapping to "20". Each case then applies the selected image and pushes Use.
                switch (current.name)
                {

                    case "PeopleSkin":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
						Global.Push(People.transform.Find("1").gameObject);
                        break;
                    case "PeopleSkin1":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("2").gameObject);
                        break;
                    case "PeopleSkin2":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("3").gameObject);
                        break;
                    case "PeopleSkin3":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("4").gameObject);
                        break;
                    case "PeopleSkin4":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("5").gameObject);
                        break;
                    case "PeopleSkin5":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("6").gameObject);
                        break;
                    case "PeopleSkin6":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("7").gameObject);
                        break;
                    case "PeopleSkin7":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("8").gameObject);
                        break;
                    case "PeopleSkin8":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("9").gameObject);
                        break;
                    case "PeopleSkin9":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("10").gameObject);
                        break;
                    case "PeopleSkin10":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("11").gameObject);
                        break;
                    case "PeopleSkin11":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("12").gameObject);
                        break;
                    case "PeopleSkin12":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("13").gameObject);
                        break;
                    case "PeopleSkin13":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("14").gameObject);
                        break;
                    case "PeopleSkin14":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("15").gameObject);
                        break;
                    case "PeopleSkin15":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("16").gameObject);
                        break;
                    case "PeopleSkin16":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("17").gameObject);
                        break;
                    case "PeopleSkin17":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("18").gameObject);
                        break;
                    case "PeopleSkin18":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("19").gameObject);
                        break;
                    case "PeopleSkin19":
                        Global.LoadResource(current.gameObject, "Load/选中");
                        Global.Push(current.transform.Find("Use").gameObject);
                        Global.Push(People.transform.Find("20").gameObject);
                        break;

                    // Any other name leaves every card reset and no PeopleSkin pushed.
                    default:
                        break;


                }
            }
        }


        // Update is called once per frame
        void Update()
        {
        }
    }
