using System;

namespace Solredex.CC.MainModel
{
    /// <summary>
    /// 本地数据库中保存的名片：名片 ID 与序列化后的名片数据
    /// </summary>
    [Serializable]
    public class CarteInfoModel
    {
        public int CarteID { get; set; }

        public byte[] Carte { get; set; }
    }
}
