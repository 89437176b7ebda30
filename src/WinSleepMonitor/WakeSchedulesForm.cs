/*
 * Lets the user edit a working copy of a monitor session's wake schedules and send it back as one
 * list. BindSession must run before the form loads, because Load and most handlers use the session
 * it stores. The grid, the schedule panel and the task panel all edit the working copy. After each
 * edit, UpdateModificationState compares hashes of the copy and the session list to set the status
 * bar state. Sending serializes the copy and starts a polling timer. ProcessServiceResponse then
 * reloads the copy from the session and turns the bar's state into an outcome.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Localization;
using App.Configuration;
using Data;

namespace WinSleepMonitor{
public class WakeSchedulesForm:Form{
private ClientViewForm clientView;
/// <summary>
/// Working copy that every edit goes to; the session's own list changes only through a send and a
/// later reload.
/// </summary>
private List<StayAwakeSchedule>clientWakeSchedules=new List<StayAwakeSchedule>();
/// <summary>
/// Set while rows are being reordered, so that selection events raised by the move do not reload
/// the edit panels.
/// </summary>
private BusyFlag movingRows=new BusyFlag();
private MonitorSession clientManager;
private const int pnlHeightM=300;
private const int minFormHeight=475;
private const int minFormHeightWithTrace=495;
/// <summary>
/// Number of timer ticks to wait after a send; with the 10000 ms interval, 6 ticks give about 60
/// seconds.
/// </summary>
private const int sentPollTicks=6;
private int sentCounter=sentPollTicks;
private IContainer components;
private Label lblWakeList;
private WakeSchedulePanel wakeSchedulePanel;
private TaskPanel taskPanel;
private Panel pnlButtons;
private Panel pnlClient;
private Splitter splitter;
private CheckBox btnShowWindowsTask;
private Button btnMainWindow;
private Button btnClientView;
private Button btnMoveDown;
private Button btnAdd;
private Button btnMoveUp;
private Button btnRemove;
private RemoteEditStatusBar barResult;
private Button btnRefresh;
private System.Windows.Forms.Timer timerSent;
private ScheduleGrid grdMonitor;
private Panel pnlEventTrace;
private RichTextBox rtbEventTrace;
private RichTextBox rtbInfo;
private Panel pnlEdit;
private WakeSchedulesGridView grdMain;
private BetterToolTip toolTip;

public WakeSchedulesForm(){
InitializeComponent();
Icon=Icon.ExtractAssociatedIcon(Application.ExecutablePath);
}
/// <summary>
/// The status subscription made here is removed in FormClosing with a new delegate for the same
/// method, which matches because delegates compare by target and method.
/// </summary>
internal void BindSession(ClientViewForm pForm,MonitorSession pMan){
clientView=pForm;
clientManager=pMan;
clientManager.Monitor.Subscribe(new EventHandler<MonitorEventArgs>(Monitor_StatusChanged));
SetModWakeSchedules();
taskPanel.Session=pMan;
}
/// <summary>
/// With pRebuild the dock order is rebuilt. Controls added first dock last, so the event trace
/// is added first and fills the space the others leave; otherwise only the trace height is checked.
/// </summary>
private void UpdateLayout(bool pRebuild){
if(pRebuild){
SuspendLayout();
DialogHelper.SuspendDrawing(this);
Controls.Clear();
if(btnShowWindowsTask.Checked){
pnlEventTrace.Controls.Clear();
pnlEventTrace.Controls.Add(rtbEventTrace);
Controls.Add(pnlEventTrace);
rtbEventTrace.Dock=DockStyle.Fill;
Controls.Add(splitter);
}
// When the trace is shown, the client panel docks at the bottom so the trace, added first, fills
// what remains.
pnlClient.Dock=btnShowWindowsTask.Checked ? DockStyle.Bottom : DockStyle.Fill;
Controls.Add(pnlClient);
Controls.Add(pnlButtons);
Controls.Add(barResult);
Controls.Add(grdMonitor);
DialogHelper.ResumeDrawing(this);
ResumeLayout(true);
}
// When CheckResizingOverflow returns false, the client panel falls back to its minimum height, 290
// as set in InitializeComponent.
if(Controls.Contains(pnlEventTrace)){
if(!DialogHelper.CheckResizingOverflow(this,pnlEventTrace)){
	pnlClient.Height=pnlClient.MinimumSize.Height;
}
}
}
private void RestoreWindowPlacement(){
clientManager.GetSettings().WakeSchedulesWindow.Track(this);
}
internal void StoreWindowPlacement(bool pOpen){
clientManager.GetSettings().WakeSchedulesWindow.Track(this,pOpen);
}
private void WakeSchedulesForm_Load(object sender,EventArgs e){
RestoreWindowPlacement();
MainForm.PositionForm(this);
UpdateTitle();
grdMonitor.BuildColumns();
grdMonitor.AddItem(clientManager.Monitor,false);
grdMonitor.RefreshLayout();
grdMonitor.ApplyColumnWidths();
RichTextHelper.SetContent(rtbEventTrace,StringTable.EventTraceText());
btnShowWindowsTask.Checked=clientManager.GetSettings().ShowWakeSchedulesHelp;
UpdateEventTraceVisibility(btnShowWindowsTask.Checked);
taskPanel.Changed += new EventHandler<EventArgs>(taskPanel_Changed);
wakeSchedulePanel.AddScheduleChangedHandler(new EventHandler<ScheduleChangedArgs>(wakeSchedulePanel_ScheduleChanged));
grdMain.BindContext(clientManager);
grdMain.ItemSelected += new EventHandler<WakeRecordEventArgs>(grdMain_ItemSelected);
grdMain.ItemChanged += new EventHandler<WakeRecordEventArgs>(grdMain_ItemChanged);
grdMain.LoadRecords(clientWakeSchedules,true);
barResult.AcceptButtonClickEvent += new EventHandler(barResult_SendClicked);
barResult.RejectButtonClickEvent += new EventHandler(barResult_UndoClicked);
// With the designer sizes, MinExtra is 35 + 25 = 60 pixels, the button row plus the trace's
// minimum height.
splitter.MinExtra=pnlButtons.Height+pnlEventTrace.MinimumSize.Height;
splitter.MinSize=pnlClient.MinimumSize.Height;
// The saved setting is applied again once the splitter limits above are set.
btnShowWindowsTask.Checked=clientManager.GetSettings().ShowWakeSchedulesHelp;
UpdateEventTraceVisibility(btnShowWindowsTask.Checked);
RefreshFromSession();
UpdateLayout(true);
grdMain.Select();
}
internal void RefreshFromSession(){
toolTip.Active=SessionLogger.CurrentSettings.ShowToolTips;
grdMonitor.RefreshControls();
grdMain.RefreshControls();
wakeSchedulePanel.ApplyActiveState();
taskPanel.RefreshActive();
}
internal void UpdateTitle(){
Text=StringTable.WakeSchedulesTitle()+clientManager.Monitor.GetDisplayName();
}
private void WakeSchedulesForm_FormClosing(object sender,FormClosingEventArgs e){
clientManager.Monitor.Unsubscribe(new EventHandler<MonitorEventArgs>(Monitor_StatusChanged));
grdMain.ItemSelected -= new EventHandler<WakeRecordEventArgs>(grdMain_ItemSelected);
grdMain.ItemChanged -= new EventHandler<WakeRecordEventArgs>(grdMain_ItemChanged);
wakeSchedulePanel.RemoveScheduleChangedHandler(new EventHandler<ScheduleChangedArgs>(wakeSchedulePanel_ScheduleChanged));
taskPanel.Changed -= new EventHandler<EventArgs>(taskPanel_Changed);
grdMonitor.UnsubscribeItems();
StoreWindowPlacement(false);
}
private void SetModWakeSchedules(){
clientWakeSchedules.Clear();
// Each schedule is rebuilt from its serialized form, so the form edits its own objects rather than
// the session's.
foreach(StayAwakeSchedule ws in clientManager.WakeSchedules) clientWakeSchedules.Add(new StayAwakeSchedule(ws.Serialize()));
}
private bool IsModWakeSchedulesModified(){
// Only hashes of the whole lists are compared, so edits that restore the original values return
// the bar to None.
return CollectionHelper.ComputeHash(clientWakeSchedules)!=CollectionHelper.ComputeHash(clientManager.WakeSchedules);
}
private void grdMain_ItemChanged(object sender,WakeRecordEventArgs e){
UpdateModificationState();
wakeSchedulePanel.LoadSnapshot(e.Record());
taskPanel.LoadEntry(e.Record());
}
/// <summary>
/// Selection changes are ignored during a move; MoveWakeSchedule updates the modification state
/// itself afterwards.
/// </summary>
private void grdMain_ItemSelected(object sender,WakeRecordEventArgs e){
if(!movingRows.IsBusy()){
wakeSchedulePanel.LoadSnapshot(e.Record());
taskPanel.LoadEntry(e.Record());
}
}
private void taskPanel_Changed(object sender,EventArgs e){
grdMain.RefreshCurrentRow();
UpdateModificationState();
}
private void wakeSchedulePanel_ScheduleChanged(object sender,ScheduleChangedArgs e){
// Null when no row is selected; the panel change is then dropped.
StayAwakeSchedule ws=grdMain.GetCurrentRecord();
if(ws!=null){
ws.IsEnabled=e.IsEnabled();
ws.RecurrenceRule=e.GetRule();
ws.WakeTime=e.GetStartTime();
ws.StayAwakeDuration=e.GetEndTime();
grdMain.RefreshCurrentRow();
UpdateModificationState();
}
}
private void UpdateModificationState(){
barResult.ModificationState=IsModWakeSchedulesModified() ? ModificationState.Unsent : ModificationState.None;
}
/// <summary>
/// Status events are passed to the UI thread through InvokeOnUiThread and are dropped while the
/// application shuts down.
/// </summary>
private void Monitor_StatusChanged(object sender,MonitorEventArgs e){
if(!SessionLogger.IsShuttingDown){
DialogHelper.InvokeOnUiThread(this,new Action(()=>HandleServiceEvent(sender as PowerMonitor,e)));
}
}
internal void HandleServiceEvent(PowerMonitor pMonitor,MonitorEventArgs pArgs){
grdMonitor.UpdateItemStatus(pMonitor,pArgs);
}
/// <summary>
/// Used when a change of kind SchedulesChanged arrives. If the operation continues, the copy is
/// reloaded and the bar state becomes an outcome: Unsent turns to Discarded, Sent turns to Rejected
/// if the copy differed from the session list before the reload and to Accepted otherwise, and any
/// other state turns to None. The selected row is kept by its schedule id.
/// </summary>
internal void ProcessServiceResponse(PowerMonitor pMonitor,MonitorEventArgs pArgs){
if(pArgs.GetChangeKind()==MonitorEventArgs.ChangeKind.SchedulesChanged){
if(pArgs.OperationContinues()){
	Guid selWakeScheduleGuid=Guid.Empty;
	StayAwakeSchedule selWakeSchedule=grdMain.GetCurrentRecord();
	if(selWakeSchedule!=null) selWakeScheduleGuid=selWakeSchedule.ScheduleId;
	// Must be computed before SetModWakeSchedules, which makes the two lists equal.
	bool modified=IsModWakeSchedulesModified();
	SetModWakeSchedules();
	ModificationState state=barResult.ModificationState;
	if(state==ModificationState.Unsent) barResult.ModificationState=ModificationState.Discarded;
	else if(state==ModificationState.Sent) barResult.ModificationState=modified ? ModificationState.Rejected : ModificationState.Accepted;
	else barResult.ModificationState=ModificationState.None;
	grdMonitor.Select();
	grdMain.LoadRecords(clientWakeSchedules,true);
	grdMain.SelectById(selWakeScheduleGuid);
	return;
}
// When the operation does not continue, a Rejected send is undone and the final states Accepted,
// Rejected and Discarded are reset to None.
ModificationState barState=barResult.ModificationState;
if(barState==ModificationState.Rejected) UndoChanges();
if(barState==ModificationState.Accepted||barState==ModificationState.Rejected||barState==ModificationState.Discarded) barResult.ModificationState=ModificationState.None;
}
}
internal void Reveal(){
base.Show();
WindowState=FormWindowState.Normal;
Focus();
BringToFront();
}
/// <summary>
/// Every resize only rechecks the trace height; the docking is not rebuilt.
/// </summary>
protected override void OnSizeChanged(EventArgs e){
base.OnSizeChanged(e);UpdateLayout(false);
}
private void btnShowWindowsTask_CheckedChanged(object sender,EventArgs e){
clientManager.GetSettings().ShowWakeSchedulesHelp=btnShowWindowsTask.Checked;
UpdateEventTraceVisibility(btnShowWindowsTask.Checked);
UpdateLayout(true);
btnShowWindowsTask.Focus();
}
/// <summary>
/// With the trace shown, the minimum height is only raised to 495, so the designer's 500 stays.
/// With it hidden, the minimum is set to 475 outright.
/// </summary>
private void UpdateEventTraceVisibility(bool pShowEventTrace){
pnlEventTrace.Visible=pShowEventTrace;
splitter.Visible=pShowEventTrace;
pnlClient.Dock=pShowEventTrace ? DockStyle.Bottom : DockStyle.Fill;
if(pShowEventTrace){
if(MinimumSize.Height<minFormHeightWithTrace){
MinimumSize=new Size(MinimumSize.Width,minFormHeightWithTrace);
}
pnlClient.Height=pnlHeightM;
}else{
MinimumSize=new Size(MinimumSize.Width,minFormHeight);
}
}
private void pnlEventTrace_Resize(object sender,EventArgs e){
rtbEventTrace.Invalidate();
}
private void btnMainWindow_Click(object sender,EventArgs e){
MainForm.Current.Activate();
}
private void btnClientView_Click(object sender,EventArgs e){
clientView.Activate();
}
private void UndoChanges(){
StayAwakeSchedule selWakeSchedule=grdMain.GetCurrentRecord();
Guid selWakeScheduleGuid=selWakeSchedule!=null ? selWakeSchedule.ScheduleId : System.Guid.Empty;
SetModWakeSchedules();
barResult.ModificationState=ModificationState.None;
grdMain.LoadRecords(clientWakeSchedules,true);
grdMain.SelectById(selWakeScheduleGuid);
}
/// <summary>
/// Sends the session's schedule timestamp with the serialized copy. Success sets Sent and starts
/// polling; failure sets Rejected.
/// </summary>
private void SendChangesToServer(){
DateTime timestamp=clientManager.WakeSchedulesStamp;
List<string> serialized=new List<string>();
foreach(StayAwakeSchedule ws in clientWakeSchedules) serialized.Add(ws.Serialize());
if(clientManager.Monitor.SendWakeSchedules(timestamp,serialized)){
barResult.ModificationState=ModificationState.Sent;
// The counter is reset only when the timer is idle, so sending again while polling keeps the
// remaining ticks.
if(!timerSent.Enabled) {
sentCounter=sentPollTicks;
timerSent.Start();
}
}else{//not send
barResult.ModificationState=ModificationState.Rejected;
}
}
/// <summary>
/// The new schedule goes into the working copy only, and the bar shows it as unsent.
/// </summary>
private void btnAdd_Click(object sender,EventArgs e){
StayAwakeSchedule newWakeSchedule=MonitorSession.AddWakeSchedule(clientWakeSchedules);
grdMain.LoadRecords(clientWakeSchedules,false);
grdMain.SelectRecord(newWakeSchedule);
UpdateModificationState();
}
private void btnRemove_Click(object sender,EventArgs e){
StayAwakeSchedule selWakeSchedule=grdMain.GetCurrentRecord();
if(selWakeSchedule!=null){
if(DialogHelper.Confirm(this,StringTable.RemoveScheduleQuestion())){
	MonitorSession.RemoveItem(selWakeSchedule,clientWakeSchedules);
	grdMain.LoadRecords(clientWakeSchedules,true);
	UpdateModificationState();
}
}else SessionLogger.BeepWarning();
}
private void btnMoveUp_Click(object sender,EventArgs e){
	MoveWakeSchedule(true);
}
private void btnMoveDown_Click(object sender,EventArgs e){
	MoveWakeSchedule(false);
}
/// <summary>
/// Beeps when no row is selected or when MonitorSession.MoveItem reports no move.
/// </summary>
private void MoveWakeSchedule(bool pMoveUp){
	bool changed=false;
	StayAwakeSchedule ws=grdMain.GetCurrentRecord();
	if(ws!=null&&MonitorSession.MoveItem(ws,clientWakeSchedules,pMoveUp)){
	movingRows.SetBusy(true);
	grdMain.MoveRows(pMoveUp);
	movingRows.SetBusy(false);
	UpdateModificationState();
	changed=true;
}if(!changed){
	SessionLogger.BeepWarning();
}
}
private void barResult_UndoClicked(object sender,EventArgs e){
	UndoChanges();
}
private void barResult_SendClicked(object sender,EventArgs e){
	SendChangesToServer();
}
private void btnRefresh_Click(object sender,EventArgs e){
	clientManager.RequestUpdate(true);
}
/// <summary>
/// Each tick asks the session for an update. The timer stops once the bar leaves Sent, for example
/// when a response sets Accepted. If six ticks pass (about 60 seconds after the send), the timer
/// stops and UndoChanges reloads the copy from the session and sets the bar to None.
/// </summary>
private void timerSent_Tick(object sender,EventArgs e){
	clientManager.RequestUpdate(false);
	sentCounter--;
	if(sentCounter<=0 || barResult.ModificationState!=ModificationState.Sent) timerSent.Stop();
	if(sentCounter<=0) UndoChanges();
}
protected override void Dispose(bool disposing){
if(disposing&&components!=null){
components.Dispose();
}
base.Dispose(disposing);
}
/// <summary>
/// Builds the controls. The Controls.Add order at the end matches the order UpdateLayout rebuilds
/// when the trace is shown.
/// </summary>
private void InitializeComponent(){
components=new Container();
DataGridViewCellStyle dataGridViewCellStyle1=new DataGridViewCellStyle();
DataGridViewCellStyle dataGridViewCellStyle2=new DataGridViewCellStyle();
DataGridViewCellStyle dataGridViewCellStyle3=new DataGridViewCellStyle();
DataGridViewCellStyle dataGridViewCellStyle4=new DataGridViewCellStyle();
lblWakeList=new Label();
pnlButtons=new Panel();
btnRefresh=new Button();
btnMoveDown=new Button();
btnAdd=new Button();
btnMoveUp=new Button();
btnRemove=new Button();
btnMainWindow=new Button();
btnClientView=new Button();
btnShowWindowsTask=new CheckBox();
pnlClient=new Panel();
pnlEdit=new Panel();
splitter=new Splitter();
timerSent=new System.Windows.Forms.Timer(components);
pnlEventTrace=new Panel();
rtbEventTrace=new RichTextBox();
rtbInfo=new RichTextBox();
toolTip=new BetterToolTip(components);
grdMain=new WakeSchedulesGridView();
wakeSchedulePanel=new WakeSchedulePanel();
taskPanel=new TaskPanel();
barResult=new RemoteEditStatusBar();
grdMonitor=new ScheduleGrid();
pnlButtons.SuspendLayout();
pnlClient.SuspendLayout();
pnlEdit.SuspendLayout();
pnlEventTrace.SuspendLayout();
((ISupportInitialize)grdMain).BeginInit();
((ISupportInitialize)grdMonitor).BeginInit();
SuspendLayout();
// lblWakeList
lblWakeList.AutoSize=true;
lblWakeList.Location=new Point(6,12);
lblWakeList.Name=StringTable.LblWakeListName();
lblWakeList.Size=new Size(92,13);
lblWakeList.TabIndex=0;
lblWakeList.Text=StringTable.LblWakeListText();
// pnlButtons
pnlButtons.Controls.Add(btnRefresh);
pnlButtons.Controls.Add(btnMoveDown);
pnlButtons.Controls.Add(btnAdd);
pnlButtons.Controls.Add(btnMoveUp);
pnlButtons.Controls.Add(btnRemove);
pnlButtons.Controls.Add(btnMainWindow);
pnlButtons.Controls.Add(btnClientView);
pnlButtons.Controls.Add(btnShowWindowsTask);
pnlButtons.Controls.Add(lblWakeList);
pnlButtons.Dock=DockStyle.Top;
pnlButtons.Location=new Point(0,43);
pnlButtons.Name=StringTable.PnlButtonsName();
pnlButtons.Size=new Size(631,35);
pnlButtons.TabIndex=1;
// btnRefresh
btnRefresh.Location=new Point(336,7);
btnRefresh.Name=StringTable.BtnRefreshName();
btnRefresh.Size=new Size(57,23);
btnRefresh.TabIndex=5;
btnRefresh.Text=StringTable.BtnRefreshText();
toolTip.SetToolTip(btnRefresh,StringTable.BtnRefreshToolTip());
btnRefresh.UseVisualStyleBackColor=true;
btnRefresh.Click+=new EventHandler(btnRefresh_Click);
// btnMoveDown
btnMoveDown.Location=new Point(259,7);
btnMoveDown.Name=StringTable.BtnMoveDownName();
btnMoveDown.Size=new Size(73,23);
btnMoveDown.TabIndex=4;
btnMoveDown.Text=StringTable.MoveDownText();
toolTip.SetToolTip(btnMoveDown,StringTable.BtnMoveDownToolTip());
btnMoveDown.UseVisualStyleBackColor=true;
btnMoveDown.Click+=new EventHandler(btnMoveDown_Click);
// btnAdd
btnAdd.Location=new Point(98,7);
btnAdd.Name=StringTable.BtnAddName();
btnAdd.Size=new Size(35,23);
btnAdd.TabIndex=1;
btnAdd.Text=StringTable.AddText();
toolTip.SetToolTip(btnAdd,StringTable.BtnAddToolTip());
btnAdd.UseVisualStyleBackColor=true;
btnAdd.Click+=new EventHandler(btnAdd_Click);
// btnMoveUp
btnMoveUp.Location=new Point(196,7);
btnMoveUp.Name=StringTable.BtnMoveUpName();
btnMoveUp.Size=new Size(59,23);
btnMoveUp.TabIndex=3;
btnMoveUp.Text=StringTable.MoveUpText();
toolTip.SetToolTip(btnMoveUp,StringTable.BtnMoveUpToolTip());
btnMoveUp.UseVisualStyleBackColor=true;
btnMoveUp.Click+=new EventHandler(btnMoveUp_Click);
// btnRemove
btnRemove.Location=new Point(137,7);
btnRemove.Name=StringTable.BtnRemoveName();
btnRemove.Size=new Size(55,23);
btnRemove.TabIndex=2;
btnRemove.Text=StringTable.RemoveText();
toolTip.SetToolTip(btnRemove,StringTable.BtnRemoveToolTip());
btnRemove.UseVisualStyleBackColor=true;
btnRemove.Click+=new EventHandler(btnRemove_Click);
// btnMainWindow
btnMainWindow.Anchor=AnchorStyles.Top|AnchorStyles.Right;
btnMainWindow.Location=new Point(574,7);
btnMainWindow.Name=StringTable.BtnMainWindowName();
btnMainWindow.Size=new Size(51,23);
btnMainWindow.TabIndex=8;
btnMainWindow.Text=StringTable.MainWindowText();
toolTip.SetToolTip(btnMainWindow,StringTable.MainWindowToolTip());
btnMainWindow.UseVisualStyleBackColor=true;
btnMainWindow.Click+=new EventHandler(btnMainWindow_Click);
// btnClientView
btnClientView.Anchor=AnchorStyles.Top|AnchorStyles.Right;
btnClientView.Location=new Point(483,7);
btnClientView.Name=StringTable.BtnClientViewName();
btnClientView.Size=new Size(87,23);
btnClientView.TabIndex=7;
btnClientView.Text=StringTable.ClientViewText();
toolTip.SetToolTip(btnClientView,StringTable.ClientViewToolTip());
btnClientView.UseVisualStyleBackColor=true;
btnClientView.Click+=new EventHandler(btnClientView_Click);
// btnShowWindowsTask
btnShowWindowsTask.Anchor=AnchorStyles.Top|AnchorStyles.Right;
btnShowWindowsTask.AutoSize=true;
btnShowWindowsTask.Location=new Point(403,11);
btnShowWindowsTask.Name=StringTable.ChkEventTraceName();
btnShowWindowsTask.Size=new Size(78,17);
btnShowWindowsTask.TabIndex=6;
btnShowWindowsTask.Text=StringTable.EventTraceCheckText();
toolTip.SetToolTip(btnShowWindowsTask,StringTable.EventTraceToolTip());
btnShowWindowsTask.UseVisualStyleBackColor=true;
btnShowWindowsTask.CheckedChanged+=new EventHandler(btnShowWindowsTask_CheckedChanged);
// pnlClient
pnlClient.Controls.Add(grdMain);
pnlClient.Controls.Add(pnlEdit);
pnlClient.Dock=DockStyle.Bottom;
pnlClient.Location=new Point(0,154);
pnlClient.MinimumSize=new Size(0,290);
pnlClient.Name=StringTable.PnlClientName();
pnlClient.Size=new Size(631,290);
pnlClient.TabIndex=3;
// pnlEdit
pnlEdit.Controls.Add(wakeSchedulePanel);
pnlEdit.Controls.Add(taskPanel);
pnlEdit.Dock=DockStyle.Bottom;
pnlEdit.Location=new Point(0,76);
pnlEdit.Name=StringTable.PnlEditName();
pnlEdit.Size=new Size(631,214);
pnlEdit.TabIndex=1;
// splitter
splitter.Dock=DockStyle.Bottom;
splitter.Location=new Point(0,148);
splitter.MinExtra=100;
splitter.MinSize=100;
splitter.Name=StringTable.SplitterName();
splitter.Size=new Size(631,6);
splitter.TabIndex=3;
splitter.TabStop=false;
// timerSent
timerSent.Interval=10000;
timerSent.Tick+=new EventHandler(timerSent_Tick);
// pnlEventTrace
pnlEventTrace.BorderStyle=BorderStyle.FixedSingle;
pnlEventTrace.Controls.Add(rtbEventTrace);
pnlEventTrace.Controls.Add(rtbInfo);
pnlEventTrace.Dock=DockStyle.Fill;
pnlEventTrace.Location=new Point(0,78);
pnlEventTrace.MinimumSize=new Size(2,25);
pnlEventTrace.Name=StringTable.PnlEventTraceName();
pnlEventTrace.Size=new Size(631,70);
pnlEventTrace.TabIndex=2;
pnlEventTrace.Visible=false;
pnlEventTrace.Resize+=new EventHandler(pnlEventTrace_Resize);
// rtbEventTrace
rtbEventTrace.BackColor=SystemColors.Info;
rtbEventTrace.BorderStyle=BorderStyle.None;
rtbEventTrace.Dock=DockStyle.Fill;
rtbEventTrace.Location=new Point(0,0);
rtbEventTrace.Name=StringTable.RtbEventTraceName();
rtbEventTrace.ReadOnly=true;
rtbEventTrace.ShowSelectionMargin=true;
rtbEventTrace.Size=new Size(629,68);
rtbEventTrace.TabIndex=0;
rtbEventTrace.Text=StringTable.RtbDefaultText();
// rtbInfo
rtbInfo.BackColor=SystemColors.Info;
rtbInfo.BorderStyle=BorderStyle.None;
rtbInfo.Dock=DockStyle.Fill;
rtbInfo.Location=new Point(0,0);
rtbInfo.Name=StringTable.RtbInfoName();
rtbInfo.ReadOnly=true;
rtbInfo.ShowSelectionMargin=true;
rtbInfo.Size=new Size(629,68);
rtbInfo.TabIndex=0;
rtbInfo.Text=StringTable.RtbDefaultText();
// grdMain
grdMain.AllowUserToAddRows=false;
grdMain.AllowUserToDeleteRows=false;
grdMain.AllowUserToResizeRows=false;
grdMain.Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
grdMain.BackgroundColor=SystemColors.Control;
grdMain.BorderStyle=BorderStyle.Fixed3D;
grdMain.CellBorderStyle=DataGridViewCellBorderStyle.None;
dataGridViewCellStyle1.Alignment=DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle1.BackColor=SystemColors.Control;
dataGridViewCellStyle1.Font=new Font(StringTable.DefaultFontName(),8.25f,FontStyle.Regular,GraphicsUnit.Point,(byte)0);
dataGridViewCellStyle1.ForeColor=SystemColors.WindowText;
dataGridViewCellStyle1.SelectionBackColor=SystemColors.Highlight;
dataGridViewCellStyle1.SelectionForeColor=SystemColors.HighlightText;
dataGridViewCellStyle1.WrapMode=DataGridViewTriState.False;
grdMain.ColumnHeadersDefaultCellStyle=dataGridViewCellStyle1;
grdMain.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.AutoSize;
dataGridViewCellStyle2.Alignment=DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle2.BackColor=SystemColors.Control;
dataGridViewCellStyle2.Font=new Font(StringTable.DefaultFontName(),8.25f,FontStyle.Regular,GraphicsUnit.Point,(byte)0);
dataGridViewCellStyle2.ForeColor=SystemColors.ControlText;
dataGridViewCellStyle2.SelectionBackColor=SystemColors.Highlight;
dataGridViewCellStyle2.SelectionForeColor=SystemColors.HighlightText;
dataGridViewCellStyle2.WrapMode=DataGridViewTriState.False;
grdMain.DefaultCellStyle=dataGridViewCellStyle2;
grdMain.Location=new Point(4,0);
grdMain.MultiSelect=false;
grdMain.Name=StringTable.GrdMainName();
grdMain.RowHeadersVisible=false;
grdMain.RowTemplate.Height=20;
grdMain.SelectionMode=DataGridViewSelectionMode.CellSelect;
grdMain.Size=new Size(623,75);
grdMain.StandardTab=true;
grdMain.TabIndex=0;
// wakeSchedulePanel
wakeSchedulePanel.Anchor=AnchorStyles.Bottom|AnchorStyles.Left;
wakeSchedulePanel.Location=new Point(4,6);
wakeSchedulePanel.Name=StringTable.WakeSchedulePanelName();
wakeSchedulePanel.Size=new Size(257,205);
wakeSchedulePanel.TabIndex=0;
// taskPanel
taskPanel.Anchor=AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
taskPanel.Location=new Point(267,6);
taskPanel.MinimumSize=new Size(300,190);
taskPanel.Name=StringTable.TaskPanelName();
taskPanel.Size=new Size(358,205);
taskPanel.TabIndex=1;
// barResult
barResult.Dock=DockStyle.Bottom;
barResult.Location=new Point(0,444);
barResult.ModificationState=ModificationState.None;
barResult.Name=StringTable.BarResultName();
barResult.Size=new Size(631,26);
barResult.TabIndex=4;
barResult.TabStop=false;
// grdMonitor
grdMonitor.AllowUserToAddRows=false;
grdMonitor.AllowUserToDeleteRows=false;
grdMonitor.AllowUserToResizeRows=false;
grdMonitor.BackgroundColor=SystemColors.Control;
grdMonitor.BorderStyle=BorderStyle.None;
grdMonitor.CellBorderStyle=DataGridViewCellBorderStyle.None;
dataGridViewCellStyle3.Alignment=DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle3.BackColor=SystemColors.Control;
dataGridViewCellStyle3.Font=new Font(StringTable.DefaultFontName(),8.25f,FontStyle.Regular,GraphicsUnit.Point,(byte)0);
dataGridViewCellStyle3.ForeColor=SystemColors.WindowText;
dataGridViewCellStyle3.SelectionBackColor=SystemColors.Highlight;
dataGridViewCellStyle3.SelectionForeColor=SystemColors.HighlightText;
dataGridViewCellStyle3.WrapMode=DataGridViewTriState.False;
grdMonitor.ColumnHeadersDefaultCellStyle=dataGridViewCellStyle3;
grdMonitor.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.AutoSize;
dataGridViewCellStyle4.Alignment=DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle4.BackColor=SystemColors.Control;
dataGridViewCellStyle4.Font=new Font(StringTable.DefaultFontName(),8.25f,FontStyle.Regular,GraphicsUnit.Point,(byte)0);
dataGridViewCellStyle4.ForeColor=SystemColors.ControlText;
dataGridViewCellStyle4.SelectionBackColor=SystemColors.Highlight;
dataGridViewCellStyle4.SelectionForeColor=SystemColors.HighlightText;
dataGridViewCellStyle4.WrapMode=DataGridViewTriState.False;
grdMonitor.DefaultCellStyle=dataGridViewCellStyle4;
grdMonitor.Dock=DockStyle.Top;
grdMonitor.Location=new Point(0,0);
grdMonitor.MultiSelect=false;
grdMonitor.Name=StringTable.GrdMonitorName();
grdMonitor.RowHeadersVisible=false;
grdMonitor.SelectionMode=DataGridViewSelectionMode.CellSelect;
grdMonitor.Size=new Size(631,43);
grdMonitor.StandardTab=true;
grdMonitor.TabIndex=0;
// WakeSchedulesForm
AutoScaleDimensions=new SizeF(6f,13f);
AutoScaleMode=AutoScaleMode.Font;
ClientSize=new Size(631,470);
Controls.Add(pnlEventTrace);
Controls.Add(splitter);
Controls.Add(pnlClient);
Controls.Add(pnlButtons);
Controls.Add(barResult);
Controls.Add(grdMonitor);
MaximizeBox=false;
MinimizeBox=false;
MinimumSize=new Size(647,500);
Name=StringTable.FormName();
Text=StringTable.FormText();
FormClosing+=new FormClosingEventHandler(WakeSchedulesForm_FormClosing);
Load+=new EventHandler(WakeSchedulesForm_Load);
pnlButtons.ResumeLayout(false);
pnlButtons.PerformLayout();
pnlClient.ResumeLayout(false);
pnlEdit.ResumeLayout(false);
pnlEventTrace.ResumeLayout(false);
((ISupportInitialize)grdMain).EndInit();
((ISupportInitialize)grdMonitor).EndInit();
ResumeLayout(false);
}
}//EOF WakeSchedulesForm class
}//EOF
