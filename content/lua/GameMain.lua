-- GameMain: the Lua side's start, in its plainest working form. LuaManager runs this module from the
-- bundle "numentabc" and calls GameMain.Start; C# events reach Lua subscribers through
-- PublicSubscribeSystem.Acceptor. LuaManager.CallFunction hands its arguments over as one C# array.

GameMain = {}

function GameMain.Start(args)
    CS.LuaHelper.OpenUI("UILoginModule", 1, "Login")
end

PublicSubscribeSystem = {}

-- args[0] is the subscriber that Lua gave LuaPublicSubscribeSystem.Subscribe, args[1] the published values.
function PublicSubscribeSystem.Acceptor(args)
    local subscriber, parameters = args[0], args[1]
    local values = {}
    for i = 0, parameters.Length - 1 do
        values[#values + 1] = parameters[i]
    end
    subscriber(table.unpack(values))
end
