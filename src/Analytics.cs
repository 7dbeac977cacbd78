using LitJson;

namespace TechMgr {

    /// <summary>
    /// Uploads a snapshot of the player's progress to the analytics server.
    /// </summary>
    public class Analytics {

        public static void PostDataToServerIfOk() {
            AnalyticsDB db = new AnalyticsDB();
            db.__UpdateCustomFieldsBeforeUploading();
            AnalyticsServer.Upload(JsonMapper.ToJson(db));
        }
    }
}
