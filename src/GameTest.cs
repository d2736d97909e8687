/*
 * Debug overlay kept as a singleton that shows a frame-rate counter and a panel for choosing a
 * stage by number. Clicking the FPS text toggles the panel. OK looks up the typed number in
 * _DataStage and stores the stage's StageNo in the static StageNoSelected for other code to read.
 * When isEnabled is false the object is destroyed in Awake. _DataStage must be assigned before OK
 * is clicked.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using UniRx.Triggers;
using UnityGame.Core;
using UnityGame.Data;

public class GameTest : Singleton<GameTest>
{
    public static DataStage _DataStage = null;
    public static bool        isEnabled = true;
    public static bool          isTestAd = true;

    [SerializeField] GameObject root = null;

    [SerializeField] Text _TextFps;

    [SerializeField] Text _TextMemory;

    [SerializeField] InputField inputStageNo;

    [SerializeField] Button btnOK;

    [SerializeField] Button btnCancel;

    public static int StageNoSelected = -1;

    private const float Interval = 0.5f;

    private float _OldTime;

    private int _Frame;

    private int _FrameRate;

    private void Awake() {
        if (isEnabled)
        {
            // Extra instances destroy themselves. The kept instance is marked DontDestroyOnLoad
            // only when it has no parent, since Unity keeps only root objects that way.
            if (Instance != this)
            {   
                Destroy(this.gameObject);
            }else{
                if(transform.parent == null){
                    DontDestroyOnLoad(this.gameObject);
                }
            }
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    private void Start()
    {
        btnOK.OnClickAsObservable().Subscribe(_ => {
            // The prefab name must equal "Stage" plus the typed text, so "12" matches "Stage12".
            // With no match, the selection goes back to -1, the input is cleared, and the panel
            // stays open.
            var dataItem = _DataStage.Order.FirstOrDefault( x => x.Prefab.name == $"Stage{inputStageNo.text}" );
            if(dataItem != null){
                StageNoSelected = dataItem.StageNo;
                root.SetActive(false);
            }else{
                StageNoSelected = -1;
                inputStageNo.text = "";
            }
        });
        btnCancel.OnClickAsObservable().Subscribe(_ => {
            root.SetActive(false);
        });
        // _TextFps must carry a Button component for this toggle to work.
        _TextFps.GetComponent<Button>().OnClickAsObservable().Subscribe(_ => {
            if (!root.activeSelf)
            {
                root.SetActive(true);
            }else{
                root.SetActive(false);
            }
        });
        if (isEnabled) {
            _OldTime = Time.realtimeSinceStartup;

            this.UpdateAsObservable()
                .Subscribe(_ =>
                {
                    // Counts frames until at least 0.5 s of real time passes, then shows frames
                    // divided by elapsed time. For example, 31 frames over 0.52 s gives 59.6,
                    // shown as 60. realtimeSinceStartup ignores timeScale.
                    _Frame += 1;
                    var realTime = Time.realtimeSinceStartup - _OldTime;
                    if (realTime >= Interval)
                    {
                        _FrameRate = Mathf.RoundToInt(_Frame / realTime);
                        _TextFps.text = string.Format("FPS:{0}", _FrameRate);
                        _OldTime = Time.realtimeSinceStartup;
                        _Frame = 0;
                    }
                });
            _TextMemory.enabled = false;
        }
    }
}
