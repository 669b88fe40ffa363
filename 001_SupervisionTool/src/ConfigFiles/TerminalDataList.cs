using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// 端末リストに使用する端末データリスト保持クラス
    /// </summary>
    public class TerminalDataList
    {
        /// <summary>データ格納先：実機読込</summary>
        public Dictionary<string, string> TerminalData { set; get; } = new Dictionary<string, string>();

        /// <summary>データ格納先：xggファイル読込</summary>
        public Dictionary<int, string> AddressBookLocation { set; get; } = new Dictionary<int, string>();

        /// <summary>データ格納先：実機読込(外線発信機、レベルスイッチの発信先用)</summary>
        public Dictionary<int, List<String>> AddressBook { set; get; } = new Dictionary<int, List<string>>();

        /// <summary>データ格納先：xggファイル読込(録音機能有画像ユニット用)</summary>
        public List<String> RecordingList { set; get; } = new List<string>();

        /// <summary>データ格納先：新規アドレス帳作成「端末構成」選択</summary>
        public bool AddRowFlag { set; get; } = true;

    }
}
