/*
 * Acts as a level button that stays locked unless a PlayerPrefs flag keyed by its _index is set,
 * with index 0 always open. OnEnable reads that flag, finds the GameManager and shows or hides the
 * lock icon. Pressing an open level hides one group of objects, shows another, enables _ader and
 * _sc, and calls IntersitialBanner; BackSelectGun reverses this. Pressing a locked level shows a
 * question panel whose yes button hands ADSHow to AdsController as its onVideoFinished callback.
 * ADSHow then clears the lock and saves the flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events; 


public class SelectLevelControl : MonoBehaviour, IPointerDownHandler
{
    int _status;
    string _forSend;
    SystemLanguage _sl;

    GameManager _gm;

    public int _index;
    public GameObject _lockIcon;
    public GameObject _panelQuestions;
    public GameObject[] _objForDisactive;
    public GameObject[] _objForActivated;
    public Button _yesButton;
    public Text _textField;
    public string _rus;
    public string _eng;

    public Ader _ader;
    public ScoreManager _sc;

    private void Awake()
    {
        // The language is checked only once, so _rus and _eng must already hold their text when
        // Awake runs.
        _sl = Application.systemLanguage;
        if(_sl == SystemLanguage.Russian)
        {
            _forSend = _rus;
        }
        else
        {
            _forSend = _eng;
        }
    }

    private void OnEnable()
    {
        // The lookup is by name, so an active object named exactly "GameManager" must exist when
        // this is enabled.
        _gm = GameObject.Find("GameManager").GetComponent<GameManager>();

        // For _index 3 the key is "selectLevel3". A missing key gives 0, which means locked.
        _status = PlayerPrefs.GetInt("selectLevel" + _index, 0);

        if(_status > 0 || _index == 0)
        {
            _lockIcon.SetActive(false);
        }
        else
        {
            _lockIcon.SetActive(true);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if(_status > 0 || _index == 0)
        {
            for(int i = 0; i < _objForDisactive.Length; i++)
                {
                    _objForDisactive[i].SetActive(false);
                }

                for(int i = 0; i < _objForActivated.Length; i++)
                {
                    _objForActivated[i].SetActive(true);
                }

                _ader.enabled = true;
                _sc.enabled = true;
                _gm.IntersitialBanner();
        }
        else
        {
            // The listeners are cleared first, so repeated presses leave only one SendAdShow on
            // the yes button.
            _yesButton.onClick.RemoveAllListeners();
            _yesButton.onClick.AddListener(SendAdShow);

            _textField.text = _forSend;

            _panelQuestions.SetActive(true);
        }
    }

    public void SendAdShow()
    {
        // Assigning the callback replaces any earlier one, so the video result is routed only to
        // this button.
        AdsController.Instance().onVideoFinished = ADSHow;
        AdsController.Instance().TryToShowVideoBanner();
    }

    public void ADSHow()
    {
        _lockIcon.SetActive(false);
        // The status is also kept in memory, so the next press opens the level without re-enabling
        // this object.
        _status = 1;
        PlayerPrefs.SetInt("selectLevel" + _index, _status);
    }

    public void BackSelectGun()
    {
        for(int i = 0; i < _objForDisactive.Length; i++)
        {
            _objForDisactive[i].SetActive(true);
        }

        for(int i = 0; i < _objForActivated.Length; i++)
        {
            _objForActivated[i].SetActive(false);
        }

        _ader.enabled = false;
        _sc.enabled = false;
        _gm.IntersitialBanner();
    }
}
