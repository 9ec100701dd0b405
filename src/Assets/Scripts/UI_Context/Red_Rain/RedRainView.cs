/*
 * Runs a timed red-packet round. OnEnter resets the counters and starts two coroutines:
 * TimeLoadRed spawns a tappable packet every half second, and Global.CoolDown gets TimeCount, the
 * timer text and a callback. Tapping a packet turns it into a coin, tweens it to a fixed point and
 * adds 10 to 49 to CoinIndx, which Update writes into the Coin text. The callback removes the
 * remaining packets, stops spawning, stores the total, requests a rewarded video and pops the
 * context. Each GetCoinView button pops that panel and pushes MainViewContext.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using MoleMole;
using UnityEngine;
using UnityEngine.UI;

public class RedRainView : BaseView
{
    /// <summary>
    /// Seconds handed to Global.CoolDown; reset to 20 on each enter.
    /// </summary>
    int TimeCount = 20;
    /// <summary>
    /// Loop flag for TimeLoadRed; only the CoolDown callback sets it to true.
    /// </summary>
    bool IsLoad = false;
    /// <summary>
    /// Coins collected this round; TimeCoinAdd adds to it and the CoolDown callback copies it out.
    /// </summary>
    int CoinIndx = 0;
    public Text Coin;

    public Text timer;

    public override void OnEnter(BaseContext context)
    {
        transform.SetAsLastSibling();
        IsLoad = false;

        // Reset before the StartCoroutine calls, because the int goes to CoolDown by value when
        // the call is made.
        TimeCount = 20;

        CoinIndx = 0;

        StartCoroutine(TimeLoadRed());

        StartCoroutine(Global.CoolDown(TimeCount, timer, () => {

            GameObject[] GetObj = GameObject.FindGameObjectsWithTag("Red");

            foreach (var item in GetObj)
            {
                Destroy(item);
            }

            // TimeLoadRed checks this flag only before each wait, so a spawn already waiting still
            // happens once more after this cleanup.
            IsLoad = true;
            //播放音效
            AudioClip clip = Resources.Load<AudioClip>("Audio/1004");
            transform.GetComponent<AudioSource>().PlayOneShot(clip);
            //播放激励视频
            MyConstResource.GetRedCoinTextIndex = CoinIndx;
            // Sets the video type and total first; StartVideoReward receives the total as a
            // string.
            MyConstResource.AndoridVideoType = 16;
            Global.Instance.StartVideoReward(0, MyConstResource.GetRedCoinTextIndex.ToString(), false);

            MoleMole.Singleton<ContextManager>.Instance.Pop();
        }));

    }

    public override void OnExit(BaseContext context)
    {
        transform.SetAsLastSibling();
    }

    public override void OnPause(BaseContext context)
    {
        transform.SetAsLastSibling();
    }

    public override void OnResume(BaseContext context)
    {
        transform.SetAsLastSibling();
    }
    private void OnEnable()
    {
        
    }

    // Use this for initialization
    void Start()
    {
        //关闭按钮
        transform.Find("GetCoinView/BG/CancalBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Pop(transform.Find("GetCoinView").gameObject);

            MoleMole.Singleton<ContextManager>.Instance.Push(new MainViewContext());
        });
        transform.Find("GetCoinView/BG/Return").GetComponent<Button>().onClick.AddListener(() =>
        {
            Global.Pop(transform.Find("GetCoinView").gameObject);

            MoleMole.Singleton<ContextManager>.Instance.Push(new MainViewContext());
        });
        // Same close path as the two buttons above, with the Audio/1005 sound played first.
        transform.Find("GetCoinView/BG/EnterBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            //播放音效
            AudioClip clip = Resources.Load<AudioClip>("Audio/1005");
            transform.GetComponent<AudioSource>().PlayOneShot(clip);


            Global.Pop(transform.Find("GetCoinView").gameObject);

            MoleMole.Singleton<ContextManager>.Instance.Push(new MainViewContext());
        });
    }

    IEnumerator TimeLoadRed()
    {
        while (!IsLoad)
        {
            // Waiting before the first spawn means the first packet appears 0.5 s after entering.
            yield return new WaitForSeconds(0.5f);

            GameObject itemGame = Instantiate<GameObject>(Resources.Load<GameObject>("Red"));

            itemGame.transform.SetParent(transform.Find("RedContent").transform);

            itemGame.tag = "Red";

            // The "Red" tag lets the CoolDown callback find and destroy packets that are still on
            // screen.
            itemGame.GetComponent<Button>().onClick.AddListener(RedBtn);

            //生成于随机X中
            itemGame.transform.localScale = new Vector3(4, 4, 4);
            // The int overload of Random.Range excludes its upper bound, so X falls in -500..499,
            // and every packet starts at local y 1390.
            int RadomX = UnityEngine.Random.Range(-500, 500);
            itemGame.transform.localPosition = new Vector3(RadomX, 1390, 0);
            // y was just set to 1390, which is always above -1240, so every packet is scheduled
            // for destruction 5 s after it spawns.
            if (itemGame.transform.localPosition.y > -1240)
            {
                Destroy(itemGame,5);
            }
        }
    }
    public void RedBtn()
    {
        // The listener has no arguments, so the tapped packet comes from the EventSystem's current
        // selection. Turning off gravity and interactable keeps it from falling further or being
        // counted twice.
        GameObject current = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        current.GetComponent<Rigidbody>().useGravity = false;

        current.GetComponent<Button>().interactable = false;

        Global.LoadResource(current.transform.Find("Red").gameObject, "Load/金币");

        //移动大小
        current.transform.Find("Red").GetComponent<RectTransform>().sizeDelta = new Vector2(100, 100);

        // The 0.5 s DOTween move matches the 0.5 s wait in TimeCoinAdd, so the coin reaches its
        // target before it is destroyed.
        current.transform.DOLocalMove(new Vector3(-580, 1102, 0), 0.5f);

        StartCoroutine(TimeCoinAdd(current));
    }
    IEnumerator TimeCoinAdd(GameObject go)
    {
        yield return new WaitForSeconds(0.5f);

        Destroy(go);

        // The int range excludes 50, so each tap adds 10 to 49 coins, after the packet is
        // destroyed.
        int EndIndex = UnityEngine.Random.Range(10,50);

        CoinIndx = CoinIndx + EndIndex;
    }

    void Update()
    {
        // Copies the running total into the Coin text every frame.
        Coin.text = CoinIndx.ToString();
    }
}
