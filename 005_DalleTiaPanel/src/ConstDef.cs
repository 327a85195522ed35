/*
 * Declares the option sets for the user configuration and its dialog: the watched command and
 * watch method, the reference a screen position is adjusted from, and how icon and title are
 * shown.
 */
namespace DalleTia.Panel {
    #region UserConfigDialog
    // 監視コマンド
    public enum WATCHCOMMAND {
        TRANSLATE,
        LOOKUP,
        SPEECH,
    };

    // 監視方式
    public enum WATCHMETHOD {
        TOUCH,
        CLIPBOARD,
    };
    #endregion

    #region UserConfig
    // 画面位置調整元
    public enum ADJUSTSCRPOS {
        PRIMARY,
        ORIGIN,
        AREA,
    };

    // 画面アイコン表示モード
    public enum SHOWICON {
        NO,
        HIDDEN,
        ALWAYS,
    };

    // 画面タイトル表示モード
    public enum SHOWTITLE {
        NO,
        SOME,
        ALL,
    };
    #endregion
}
