#!/usr/bin/env bash
# Builds, then passes when the viewer, started on a file under Xvfb, opens a window titled with its name.
cd "$(dirname "$0")" && ./build.sh > /dev/null || exit 1
echo "viewer test" > obj/sample.txt
if xvfb-run -a bash -c 'mono bin/easy-textviewer.exe obj/sample.txt & p=$!; timeout 60 xdotool search --sync --name "^sample.txt$"; r=$?; kill $p; exit $r' > /dev/null
then
	echo "1 passed, 0 failed"
else
	echo "0 passed, 1 failed"
	exit 1
fi
