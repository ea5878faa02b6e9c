// The code names BaseLib's namespace BaseLib.DraraVio also by its short name ZDEnum, as BaseLib does.
global using ZDEnum = BaseLib.DraraVio;
