/*
 * Backs an editable list of OtherRebar items for one element. It is loaded from a JSON string when
 * that string is non-empty, and starts empty otherwise. The create, delete and copy commands
 * change the collection and then raise a change notice for OtherRebars. Confirm serializes the
 * list to JSON, writes it into the SQLite table under the element id, and puts the same JSON into
 * the given TextBox, but only when the table name is "其他钢筋". The constructor with arguments is the
 * one that creates the commands.
 */
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using RENLATIA.Common;
using RENLATIA.Common.Utils;
using RENLATIA.common.Common;
using RENLATIA.Common.Extensions;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.Rebar.UI.其他钢筋.ViewModels
{
    /// <summary>
    ///     其他钢筋ViewModel
    /// </summary>
    public class OtherRebarViewModel : NotificationObject
    {
        /// <summary>
        /// Receives the serialized list on confirm, so the caller's text box mirrors what was
        /// saved.
        /// </summary>
        private readonly TextBox _textBox;
        private readonly int _elementId;
        private readonly string _tableName;
        private readonly string _otherRebarJson;

        public ObservableCollection<OtherRebar> OtherRebars
        {
            get => _otherRebars;
            // The setter raises no notice itself; the commands call OnPropertyChanged explicitly
            // after each change.
            set { _otherRebars = value; }
        }

        private ObservableCollection<OtherRebar> _otherRebars;

        public OtherRebarViewModel()
        {

        }

        public OtherRebarViewModel(TextBox textBox, int elemId, string tableName, string otherRebarJson)
        {
            _textBox = textBox;
            _elementId = elemId;
            _tableName = tableName;
            _otherRebarJson = otherRebarJson;
            // An empty JSON string gives an empty collection, so the commands always work on a
            // list.
            OtherRebars = otherRebarJson.IsNotEmpty()
                ? otherRebarJson.DeserializeJson<ObservableCollection<OtherRebar>>()
                : new ObservableCollection<OtherRebar>();

            CreateCommand = new DelegateCommand(CreateCommandExecute);
            DeleteCommand = new DelegateCommand(DeleteCommandCommandExecute);
            CopyCommand = new DelegateCommand(CopyCommandExecute);
            ComfirmCommand = new DelegateCommand(ComfirmCommandExecute);
        }
        public DelegateCommand CreateCommand { get; set; }
        public DelegateCommand DeleteCommand { get; set; }
        public DelegateCommand CopyCommand { get; set; }
        public DelegateCommand ComfirmCommand { get; set; }
        /// <summary>
        ///     确认
        /// </summary>
        /// <param name="obj"></param>
        private void ComfirmCommandExecute(object obj)
        {
            // Any other table name makes confirm do nothing: nothing is saved and the text box is
            // not updated.
            switch (_tableName)
            {
                case "其他钢筋":
                    // Arguments are the table, the column "OtherRebarJson", the element id as a
                    // string, and the JSON value.
                    new SQLite().UpdateData(_tableName, "OtherRebarJson", _elementId.ToString(), OtherRebars.SerializeToJson());
                    _textBox.Text = OtherRebars.SerializeToJson();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        ///     复制
        /// </summary>
        /// <param name="obj"></param>
        private void CopyCommandExecute(object obj)
        {
            // ToList takes a snapshot first, because adding to an ObservableCollection while
            // enumerating it throws. For example, three items with two selected become five, with
            // the copies appended at the end.
            foreach (var otherRebar in OtherRebars.Where(a => a.IsSelected).ToList())
            {
                OtherRebars.Add(otherRebar.DeepClone());
            }

            OnPropertyChanged(() => OtherRebars);
        }

        /// <summary>
        ///     删除
        /// </summary>
        /// <param name="obj"></param>
        private void DeleteCommandCommandExecute(object obj)
        {
            // The same snapshot is needed here, because removing items during enumeration would
            // throw.
            foreach (var otherRebar in OtherRebars.Where(a => a.IsSelected).ToList())
            {
                OtherRebars.Remove(otherRebar);
            }

            OnPropertyChanged(() => OtherRebars);
        }

        /// <summary>
        ///     新建
        /// </summary>
        /// <param name="obj"></param>
        private void CreateCommandExecute(object obj)
        {
            // A new item with default values is appended at the end of the list.
            OtherRebars.Add(new OtherRebar());
            OnPropertyChanged(() => OtherRebars);
        }
    }
}
