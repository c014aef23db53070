// Client side of TabControl: its headers and its startup script call ChangeTab.
function ChangeTab(ControlId, TabId, EffectIn, EffectOut, Speed)
{
    var field = $("#" + ControlId + "_SelectedTab");
    var shownTabId = field.val();
    var speed = parseInt(Speed, 10);
    field.val(TabId);
    if (shownTabId == "")
    {
        $("#" + TabId).show();
        return;
    }
    $("#" + shownTabId).hide(EffectOut, speed, function()
    {
        $("#" + TabId).show(EffectIn, speed);
    });
}
