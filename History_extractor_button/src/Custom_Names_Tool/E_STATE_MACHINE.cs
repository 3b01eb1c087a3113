// Constants

namespace Custom_Names_Tool {
    /// <summary>
    /// Each state has an explicit value, so numeric order does not follow the order of the list:
    /// E_SM_DISABLE_BATCH_MODE is 7, after E_SM_ERROR.
    /// </summary>
    internal enum E_STATE_MACHINE {
        E_SM_INIT                      = 0,
        E_SM_START_CLEARING_MEMORY     = 1,
        E_SM_ENABLE_BATCH_MODE         = 2,
        E_SM_START_UPLOADING_CUSTOM_NAMES   = 3,
        E_SM_UPLOADING_CUSTOM_NAMES    = 4,
        E_SM_DONE                      = 5,
        E_SM_ERROR                     = 6,
        E_SM_DISABLE_BATCH_MODE        = 7
    }
}
