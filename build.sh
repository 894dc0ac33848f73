#!/usr/bin/env bash
# Builds bin/easy-textviewer.exe, with its libraries and script embedded; intermediate files go to obj/.
set -e
cd "$(dirname "$0")"
mkdir -p obj bin
for name in utopiatHost utopiatControl Produire.File Produire.WinControl
do
	mcs -sdk:4.8 -target:library -out:obj/$name.dll stubs/Library.cs
done
mcs -sdk:4.8 -target:library -out:obj/ProduireCore.dll stubs/ScriptRuntime.cs
mcs -sdk:4.8 -target:winexe -r:System.Windows.Forms -out:obj/easy-textviewer.rdrx src/easy-textviewer.cs
resgen src/PApplication.resx obj/easy-textviewer.PApplication.resources
mcs -sdk:4.8 -target:winexe -r:System.Windows.Forms -r:obj/ProduireCore.dll -resource:obj/easy-textviewer.PApplication.resources -resource:obj/easy-textviewer.rdrx -out:bin/easy-textviewer.exe src/MainClass.cs
