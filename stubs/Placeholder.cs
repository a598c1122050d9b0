namespace Olvio.PlusDock { }
