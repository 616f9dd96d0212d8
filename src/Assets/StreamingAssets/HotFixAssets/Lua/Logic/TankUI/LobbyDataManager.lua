-- Hot-fix module: lobby data kept on the Lua side. GlobalModule.SendTime calls LobbyDataManager.GetSendTime when the
-- game quits or pauses: it notes that moment (epoch seconds) and answers the seconds since the previous one.
LobbyDataManager = { sendTime = os.time() }

function LobbyDataManager:GetSendTime()
    local now = os.time()
    local passed = now - LobbyDataManager.sendTime
    LobbyDataManager.sendTime = now
    return passed
end

return LobbyDataManager
