/*
 * Stores serialized cards in a local SQLite file, one row per CarteID. The constructor builds the
 * connection string and makes sure the table exists. Update upserts a card through the shared
 * Execute helper, which opens a fresh connection for each statement.
 */
using Microsoft.Data.Sqlite;
using Solredex.CC.MainModel;

namespace Solredex.CC.MainService
{
    /// <summary>
    /// 本地 SQLite 数据库中名片的存取
    /// </summary>
    public class UserInfoDAL
    {
        private readonly string connectionString;

        /// <summary>
        /// 打开 dbFile，表不存在时创建
        /// </summary>
        public UserInfoDAL(string dbFile)
        {
            // SQLite creates the file on first open when it does not exist yet.
            this.connectionString = new SqliteConnectionStringBuilder { DataSource = dbFile }.ToString();
            this.Execute("CREATE TABLE IF NOT EXISTS CarteInfo (CarteID INTEGER PRIMARY KEY, Carte BLOB)", null);
        }

        /// <summary>
        /// 保存名片：替换该 CarteID 的记录，没有时新增
        /// </summary>
        public void Update(CarteInfoModel carteInfo)
        {
            // INSERT OR REPLACE removes any row with the same CarteID before inserting. Saving ID
            // 7 twice therefore leaves one row holding the latest bytes.
            this.Execute("INSERT OR REPLACE INTO CarteInfo (CarteID, Carte) VALUES (@CarteID, @Carte)", carteInfo);
        }

        private void Execute(string sql, CarteInfoModel carteInfo)
        {
            // Each call opens and disposes its own connection, so calls and instances share no
            // connection state.
            using (SqliteConnection connection = new SqliteConnection(this.connectionString))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                // The table statement passes null, so parameters are bound only for the card
                // statement.
                if (carteInfo != null)
                {
                    command.Parameters.AddWithValue("@CarteID", carteInfo.CarteID);
                    command.Parameters.AddWithValue("@Carte", carteInfo.Carte);
                }
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
