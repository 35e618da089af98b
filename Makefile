# Builds the solution with xbuild and runs the NUnit tests under Mono; see README.md.
STUB = stubs/libkernel32.so
# The code joins paths with backslashes; the stand-in gives Mono the Windows console functions.
MONO_ENV = MONO_IOMAP=all LD_PRELOAD=$(CURDIR)/$(STUB)

.PHONY: build test run clean

build: $(STUB)
	xbuild /nologo /verbosity:minimal Mp3Player.sln

$(STUB): stubs/kernel32.c
	gcc -shared -fPIC -o $@ $<

# HOME is a fresh folder, so the tests touch neither the real data and documents folders nor
# Mono's registry.
test: build
	home=$$(mktemp -d) && \
	env -u XDG_DATA_HOME -u XDG_CONFIG_HOME HOME=$$home $(MONO_ENV) \
		xvfb-run -a nunit-console -nologo -xml=$$home/TestResult.xml tests/bin/Debug/Mp3Player.Tests.dll; \
	status=$$?; rm -rf $$home; exit $$status

run: build
	$(MONO_ENV) mono example/bin/Debug/Example.exe

clean:
	rm -rf src/bin src/obj tests/bin tests/obj example/bin example/obj $(STUB)
