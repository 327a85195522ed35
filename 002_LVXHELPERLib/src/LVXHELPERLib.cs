/*
 * Enum values that choose how the helper formats display language names and pair labels.
 */
namespace LVXHELPERLib {
    
    
    public enum UILANGUAGESHORTCUT {
        
        UILANGUAGE_SHORTCUT_FALSE = 0,
        
        UILANGUAGE_SHORTCUT_TRUE = 1,
    }
    
    public enum UILANGUAGETYPE {
        
        UILANGUAGE_LANGUAGE_ONLY = 0,
        
        UILANGUAGE_LANGUAGE_FROM = 1,
        
        UILANGUAGE_LANGUAGE_TO = 2,
    }
}
