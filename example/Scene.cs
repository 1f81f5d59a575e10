/*
 * Commands read from standard input drive the game scripts, and after each one the active objects
 * and a status line are printed. The constructor builds eighteen objects in a fixed order and
 * wires them by array index, so Run and Show depend on that order. Run turns a command into one
 * action and then prints. Time passes only through Frame, which sends Update to every active
 * object; Drag spreads one press over three frames.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

Scene scene = new Scene();
for(string line; (line = Console.ReadLine()) != null;)
{
	// Trimming removes stray spaces at the ends, so "level 1 " still splits into the command word
	// and its number.
	scene.Run(line.Trim());
}

// Plays the engine's part: loads the scene, turns typed commands into presses and frames, prints what is shown.
public class Scene
{
	public SelectLevelControl[] _levels = new SelectLevelControl[3];
	SelectLevelControl _last;
	SwitcherGuns _switcher;
	GameObject _stand;
	AudioSource _audio;

	// Objects are made inactive, set up, then the first seven activated.
	public Scene()
	{
		// The object list is static and outlives each Scene, so it is cleared first; otherwise a
		// second Scene, as the tests build, would leave the old objects active and receiving
		// Update.
		GameObject._scene.Clear();
		Screen.width = 800;
		// With a fixed frame time, "wait 60" is sixty Update calls, one second of game time.
		Time.deltaTime = 1f / 60;
		// Index order matters: 0 GameManager, 1-3 levels, 4 GunMenu, 5 Stand, 6 Music, 7 Question,
		// 8 Level, 9-11 guns, 12-14 gun images, 15-17 locks.
		GameObject[] objects = "GameManager Level0 Level1 Level2 GunMenu Stand Music Question Level Gun0 Gun1 Gun2 GunImage0 GunImage1 GunImage2 Lock0 Lock1 Lock2"
			.Split(' ').Select(name => new GameObject(name)).ToArray();
		objects[0].AddComponent<GameManager>();
		_switcher = objects[4].AddComponent<SwitcherGuns>();
		// Ranges exclude their end, so 9..12 is Gun0 to Gun2.
		_switcher._allGunsInScene = objects[9..12];
		_switcher._allGunImCanvas = objects[12..15];
		_stand = objects[5];
		_stand.AddComponent<Rotator>();
		_audio = objects[6].AddComponent<AudioSource>();
		objects[6].AddComponent<SoundManager>();
		Text text = objects[7].AddComponent<Text>();
		Button yes = objects[7].AddComponent<Button>();
		Ader ader = objects[8].AddComponent<Ader>();
		ScoreManager score = objects[8].AddComponent<ScoreManager>();
		ader.enabled = score.enabled = false;
		for(int i = 0; i < 3; i++)
		{
			// All three level controls share the same panel, text, button, Ader and ScoreManager,
			// so Run and Show can reach them through level 0.
			SelectLevelControl c = _levels[i] = objects[i + 1].AddComponent<SelectLevelControl>();
			c._index = i;
			c._lockIcon = objects[15 + i];
			c._panelQuestions = objects[7];
			c._textField = text;
			c._yesButton = yes;
			c._rus = "Открыть за видео?";
			c._eng = "Unlock for a video?";
			c._objForDisactive = objects[1..5];
			c._objForActivated = objects[8..9];
			c._ader = ader;
			c._sc = score;
		}
		// Activating only after all fields are set means Awake and OnEnable already see the
		// wiring; they run in creation order.
		foreach(GameObject shown in objects[..7])
		{
			shown.SetActive(true);
		}
		Show();
	}

	public void Run(string command)
	{
		// Appending " 0" guarantees a second word: "wait" alone gives n = 0, and "level 2" splits
		// into level, 2, 0. A word that is not a number also leaves n at 0.
		string[] words = (command + " 0").Split(' ');
		int.TryParse(words[1], out int n);
		SelectLevelControl first = _levels[0];
		// The guards send a level outside 0-2, a "back" before any level, or a negative wait to
		// the help line.
		Action action = words[0] switch
		{
			"level" when n >= 0 && n < 3 => () => (_last = _levels[n]).OnPointerDown(new PointerEventData()),
			"yes" => () => { first._panelQuestions.SetActive(false); first._yesButton.onClick.Invoke(); },
			"no" => () => first._panelQuestions.SetActive(false),
			"back" when _last != null => _last.BackSelectGun,
			"next" => _switcher.IncrementGun,
			"prev" => _switcher.DecrementGun,
			"sound" => _audio.GetComponent<SoundManager>().InsertStatusAudio,
			"drag" => () => Drag(_stand, n),
			"swipe" => () => Drag(null, n),
			"wait" when n >= 0 => () => Enumerable.Range(0, n).ToList().ForEach(i => Frame(false, false, null)),
			_ => () => Console.WriteLine("Commands: level N, yes, no, back, next, prev, sound, drag DX, swipe DX, wait N"),
		};
		action();
		Show();
	}

	// Press on the object (or none), move over a frame, release.
	static void Drag(GameObject under, int dx)
	{
		Input.mousePosition.x = 400;
		Frame(true, false, under);
		Input.mousePosition.x += dx;
		Frame(false, false, null);
		Frame(false, true, under);
	}

	// The button goes down or up on the object under it, then Update.
	static void Frame(bool down, bool up, GameObject under)
	{
		Input._down = down;
		Input._up = up;
		// A null object gets no mouse message, which is all that separates swipe from drag; with
		// down false it sends OnMouseUp.
		under?.SendMessage(down ? "OnMouseDown" : "OnMouseUp");
		// ToList fixes the set of active objects first, so an object switched by an earlier Update
		// this frame does not change who is updated.
		GameObject._scene.Where(o => o.activeSelf).ToList().ForEach(o => o.SendMessage("Update"));
	}

	public static string Shown()
	{
		// Names come in creation order, which lets the tests match fixed runs of names.
		return string.Join(" ", GameObject._scene.Where(o => o.activeSelf).Select(o => o.name));
	}

	void Show()
	{
		SelectLevelControl c = _levels[0];
		Console.WriteLine(Shown() + " | question: " + (c._panelQuestions.activeSelf ? c._textField.text : "-") + " | Ader " + c._ader.enabled + ", ScoreManager "
			+ c._sc.enabled + " | stand " + _stand.transform.rotation.eulerAngles.y.ToString("0.0") + " deg | muted " + _audio.mute);
	}
}
