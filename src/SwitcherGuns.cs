/*
 * Keeps exactly one gun visible, the one at _index, both as its scene object and as its canvas
 * image. The two arrays are used in parallel, so _allGunImCanvas needs at least as many entries as
 * _allGunsInScene. OnEnable reapplies the current _index. IncrementGun and DecrementGun step the
 * index with wraparound, then refresh every entry.
 */
using UnityEngine;

public class SwitcherGuns : MonoBehaviour
{
    public GameObject[] _allGunsInScene;
    public GameObject[] _allGunImCanvas;
    public int _index;

    void OnEnable()
    {
        for(int i = 0; i < _allGunsInScene.Length; i++)
        {
            if(i == _index)
            {
                _allGunsInScene[i].SetActive(true);
                _allGunImCanvas[i].SetActive(true);
            }
            else
            {
                _allGunsInScene[i].SetActive(false);
                _allGunImCanvas[i].SetActive(false);
            }
        }
    }

    public void IncrementGun()
    {
        _index++;

        // The index wraps forward: with 3 guns it goes from 2 to 3, which resets to 0.
        if (_index == _allGunsInScene.Length)
        {
            _index = 0;
        }

        for (int i = 0; i < _allGunsInScene.Length; i++)
        {
            if (i == _index)
            {
                _allGunsInScene[i].SetActive(true);
                _allGunImCanvas[i].SetActive(true);
            }
            else
            {
                _allGunsInScene[i].SetActive(false);
                _allGunImCanvas[i].SetActive(false);
            }
        }
    }

    public void DecrementGun()
    {
        _index--;

        if (_index < 0)
        {
            // The index wraps backward: from 0 it goes to -1, which becomes Length - 1, the last
            // gun.
            _index = _allGunsInScene.Length - 1;
        }
        for (int i = 0; i < _allGunsInScene.Length; i++)
        {
            if (i == _index)
            {
                _allGunsInScene[i].SetActive(true);
                _allGunImCanvas[i].SetActive(true);
            }
            else
            {
                _allGunsInScene[i].SetActive(false);
                _allGunImCanvas[i].SetActive(false);
            }
        }
    }
}
