#!/usr/bin/env bash
# Builds once, then pipes each case's input to the program and compares its whole output.
cd "$(dirname "$0")/.." && dotnet build src -o out -v q || exit 1
pass=0 fail=0
t() { # t NAME INPUT EXPECTED ARGS...
  local got; got=$(printf %s "$2" | out/RegExRun "${@:4}"; echo .)
  if [ "${got%.}" == "$3" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $1: ${got%.}"; fi
}
t usage x $'RegExRun [--SL][--ML][--IC][--CI][--IPW][--EC] RegExStr ReplaceStr|-l|-L\n' --ic x
t replace 'hello world' $'world\nhello' '(\w+) (\w+)' '$2\n$1'
t -l $'a1\nb\nc2\n' $'a1\nc2\n' '\d' -l
t -L $'a1\nb\nc2\n' $'b\n' '\d' -L
t --SL $'a\nb' X --SL a.b X
t --ml $'a\nb' $'a\nX' --ml ^b X
t --IC a x --IC A x
t --IPW ab X --IPW 'a b' X
t --EC a '$1' --EC '(a)' '$1'
t --CI a b --CI a b
t 'flag after pattern' a --IC a --IC
echo "$pass passed, $fail failed"
[ $fail == 0 ]
