/*
 * Links one page toggle to a page index. Switching it on moves the IPage to that index, switching
 * it off does nothing, and release destroys the toggle object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleData
{
    private Toggle toggle;
    private int curIndex;
    private IPage page;

    public ToggleData(Toggle toggle, int curIndex, IPage page)
    {
        this.toggle = toggle;
        this.curIndex = curIndex;
        this.page = page;
        toggle.gameObject.SetActive(true);
        toggle.onValueChanged.AddListener(toggleOnValueChanged);
    }

    public void toggleOnValueChanged(bool toggle)
    {
        if (toggle)
        {
            toTargetPage();
        }
    }

    public void toTargetPage()
    {
        page.toTargetPage(curIndex);
    }

    public void release()
    {
        GameObject.Destroy(toggle.gameObject);
    }

    public void setIsOn(bool isOn)
    {
        // Toggle.isOn raises onValueChanged only when the value actually changes, and that event
        // calls toggleOnValueChanged.
        toggle.isOn = isOn;
    }
}
