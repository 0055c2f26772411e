# WindowController / AutoMineSweeper (Mono: mcs + resgen)
MCS    = mcs
RESGEN = resgen
NUNIT  = /usr/lib/cli/nunit.framework-2.6.3/nunit.framework.dll
SWF    = -r:System.Windows.Forms.dll -r:System.Drawing.dll

# ソース中のパスは \ 区切り
export MONO_IOMAP = all

LIB     = build/MISAZO.WindowController.dll
MAIN    = build/WindowController.exe
MINE    = build/AutoMineSweeper.exe
WINMINE = stubs/winmine/winmine.exe
TESTS   = build/Tests.dll
RES     = build/MISAZO.Main.FormMain.resources build/MISAZO.Main.FormCapture.resources

LIBSRC  = $(wildcard MISAZO/WindowController/*.cs MISAZO/WindowController/*/*.cs) stubs/WinAPI.cs
MAINSRC = $(wildcard MISAZO/Main/*.cs MISAZO/Utility/*.cs)
TESTSRC = $(wildcard tests/*.cs)

.PHONY: all test run mine clean

all: $(LIB) $(MAIN) $(MINE) $(WINMINE)

$(LIB): $(LIBSRC)
	mkdir -p build
	$(MCS) -target:library -unsafe $(SWF) -out:$@ $(LIBSRC)

build/MISAZO.Main.%.resources: MISAZO/Main/%.resx
	mkdir -p build
	$(RESGEN) $< $@

$(MAIN): $(MAINSRC) $(RES) $(LIB)
	$(MCS) -target:winexe $(SWF) -r:$(LIB) $(addprefix -resource:,$(RES)) -out:$@ $(MAINSRC)

$(MINE): AutoMineSweeper/Test.cs $(LIB)
	$(MCS) -target:winexe $(SWF) -r:$(LIB) -out:$@ AutoMineSweeper/Test.cs

$(WINMINE): stubs/winmine/Winmine.cs
	$(MCS) -target:winexe $(SWF) -out:$@ $<

$(TESTS): $(TESTSRC) $(LIB) $(MAIN) $(MINE) $(WINMINE)
	$(MCS) -target:library $(SWF) -r:$(NUNIT) -r:$(LIB) -r:$(MAIN) -r:$(MINE) -out:$@ $(TESTSRC)

# xvfb-run -a -s "-screen 0 1280x1024x24" make test
test: $(TESTS)
	PATH="$(CURDIR)/stubs/winmine:$$PATH" nunit-console -nologo -noshadow -xml=build/TestResult.xml $(TESTS)

run: all
	cd build && mono WindowController.exe

mine: all
	cd build && PATH="$(CURDIR)/stubs/winmine:$$PATH" mono AutoMineSweeper.exe

clean:
	rm -rf build $(WINMINE) stubs/winmine/rt TestResult.xml
